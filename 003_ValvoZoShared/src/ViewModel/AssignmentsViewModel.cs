/*
 * Lists assignments for either the current user or a direct team member, split into ongoing and
 * finished sections. It also supports creating a new assignment, with searches for projects and
 * managers. The session's AccountView decides whose assignments Initialize loads and which session
 * field AssignmentClicked writes. Each API call goes through CallApi with a CallbackManager whose
 * OnSuccess fills the bindable properties. The two searches also pass BeforeApiCall and
 * AfterApiCall hooks that set and clear their loading flags. After a successful post,
 * PostAssignment runs Initialize again to reload the lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Assignment;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Entities.Request.Assignment;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel
{
    public class AssignmentsViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IAssignmentService _assignmentService;
        private readonly IProjectService _projectService;
        private readonly IUserService _userService;

        /// <summary>
        /// Signals the view that a post succeeded. PostAssignment sets it back to false at the
        /// start of each attempt.
        /// </summary>
        private bool _postAssignmentSuccess;
        private bool _isLoadingAssignmentManager;
        private bool _isLoadingSearchProject;

        private List<User> _users;
        private List<Project> _projects;

        private List<Assignment> _assignmentsOnGoing;
        private List<Assignment> _assignmentsFinished;

        private List<AssignmentStatusEnum> _sectionsDisplayed;
        private CustomObservableCollection<bool> _sectionsStatus;
        
        /// <summary>
        /// Read from the session on every access rather than cached, so it follows later changes to
        /// the session.
        /// </summary>
        public AccountViewTypeEnum AccountView => _session.AccountView;

        public bool PostAssignmentSuccess
        {
            get => _postAssignmentSuccess;
            set
            {
                if (_postAssignmentSuccess == value) return;
                _postAssignmentSuccess = value;
                RaisePropertyChanged();
            }
        }

        public bool IsLoadingAssignmentManager
        {
            get => _isLoadingAssignmentManager;
            set
            {
                if (_isLoadingAssignmentManager == value) return;
                _isLoadingAssignmentManager = value;
                RaisePropertyChanged();
            }
        }


        public bool IsLoadingSearchProject
        {
            get => _isLoadingSearchProject;
            set
            {
                if (_isLoadingSearchProject == value) return;
                _isLoadingSearchProject = value;
                RaisePropertyChanged();
            }
        }

        public List<User> Users
        {
            get => _users;
            set
            {
                // Reference comparison: only a new list instance triggers the notification.
                if (Equals(_users, value)) return;
                _users = value;
                RaisePropertyChanged();
            }
        }
        
        public List<Project> Projects
        {
            get => _projects;
            set
            {
                if (Equals(_projects, value)) return;
                _projects = value;
                RaisePropertyChanged();
            }
        }

        public List<Assignment> AssignmentsOnGoing
        {
            get => _assignmentsOnGoing;
            set
            {
                if (Equals(_assignmentsOnGoing, value)) return;
                _assignmentsOnGoing = value;
                RaisePropertyChanged();
            }
        }

        public List<Assignment> AssignmentsFinished
        {
            get => _assignmentsFinished;
            set
            {
                if (Equals(_assignmentsFinished, value)) return;
                _assignmentsFinished = value;
                RaisePropertyChanged();
            }
        }

        public List<AssignmentStatusEnum> SectionsDisplayed
        {
            get => _sectionsDisplayed;
            set 
            {
                if (Equals(_sectionsDisplayed, value)) return;
                _sectionsDisplayed = value;
                RaisePropertyChanged();
            }
        }

        public CustomObservableCollection<bool> SectionsStatus
        {
            get => _sectionsStatus;
            set
            {
                if (Equals(_sectionsStatus, value)) return;
                _sectionsStatus = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Passes through the session's value on each access.
        /// </summary>
        public User CurrentUserDirectTeam => _session.CurrentUserDirectTeam;

        public AssignmentsViewModel(ISession session, IAssignmentService assignmentService, IProjectService projectService, IUserService userService)
        {
            _session           = session;
            _assignmentService = assignmentService;
            _projectService    = projectService;
            _userService       = userService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            await Initialize();
        }

        private async Task Initialize()
        {
            // Each service call starts here, when its task is created; ApiCall below only awaits
            // the first task. Only the MyAccount and DirectTeam views add a task.
            List<Task<AssignmentList>> tasks = new List<Task<AssignmentList>>();
            if (_session.AccountView == AccountViewTypeEnum.MyAccount)
            {
                tasks.Add(_assignmentService.List());
            }
            else if (_session.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                tasks.Add(_assignmentService.List(_session.DirectTeamUserId));
            }
            
            await CallApi(new CallbackManager<AssignmentList>
            {
                ApiCall = async () => await tasks.First(),
                OnSuccess = response =>
                {
                    // Filters by Status, so an assignment whose status is neither OnGoing nor
                    // Finished goes into neither list.
                    AssignmentsOnGoing = new List<Assignment>(response.Result
                        .Where(obj => obj.Status == AssignmentStatusEnum.OnGoing)).ToList();
                    AssignmentsFinished = new List<Assignment>(response.Result
                        .Where(obj => obj.Status == AssignmentStatusEnum.Finished)).ToList();
                    
                    List<AssignmentStatusEnum> sectionsDisplayed = new List<AssignmentStatusEnum>();
                    CustomObservableCollection<bool> sectionsStatus = new CustomObservableCollection<bool>();

                    // Same rule as the other list: an empty group gets no section, so index 0 of
                    // SectionsStatus belongs to Finished when nothing is ongoing. Every section
                    // shown starts expanded.
                    if (AssignmentsOnGoing.Count > 0)
                    {
                        sectionsDisplayed.Add(AssignmentStatusEnum.OnGoing);
                        sectionsStatus.Add(true);
                    }

                    if (AssignmentsFinished.Count > 0)
                    {
                        sectionsDisplayed.Add(AssignmentStatusEnum.Finished);
                        sectionsStatus.Add(true);
                    }

                    SectionsDisplayed = new List<AssignmentStatusEnum>(sectionsDisplayed);
                    SectionsStatus = new CustomObservableCollection<bool>(sectionsStatus);
                }
            });
        }
        
        /// <summary>
        /// id indexes SectionsStatus and pairs with the entry at the same position in
        /// SectionsDisplayed; each call flips that section between expanded and collapsed.
        /// </summary>
        public void UpdateSection(int id)
        {
            SectionsStatus[id] = !SectionsStatus[id];
        }

        public void AssignmentClicked(long id)
        {
            // Any other account view leaves the session unchanged.
            if (_session.AccountView == AccountViewTypeEnum.MyAccount)
            {
                _session.AssignmentId = id;
            }
            else if (_session.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                _session.AssignmentIdForUser = id;
            }
        }

        public async Task SearchProject(string code)
        {
            // The request is always for page index 1 with 10 entries per page, whatever the search
            // code.
            PaginationRequest paginationRequest = new PaginationRequest
            {
                PageSize = 10,
                PageIndex = 1
                
            };
            // Codes under three characters make no call and leave Projects as it was: "ab" does
            // nothing, while "abc" searches.
            if (code.Length >= 3)
            {
                await CallApi(new CallbackManager<ProjectList>
                {
                    ApiCall = async () => await _projectService.List(code, paginationRequest),
                    OnSuccess = SearchProjectSuccess,
                    BeforeApiCall = SearchProjectBeforeApiCall,
                    AfterApiCall = SearchProjectAfterApiCall
                });
            }
        }

        private void SearchProjectSuccess(ProjectList projectList)
        {
            // Copies the results into a new list, so the setter sees a different reference and
            // notifies.
            Projects = new List<Project>(projectList.Result);
        }

        // Display an activity indicator
        public void SearchProjectBeforeApiCall()
        {
            IsLoadingSearchProject = true;
        }

        // Stop the activity indicator
        public void SearchProjectAfterApiCall()
        {
            IsLoadingSearchProject = false;
        }
        
        public async Task SearchAssignmentManager(string name)
        {
            // Uses the same three-character threshold as SearchProject; shorter names keep the
            // previous Users list.
            if (name.Length >= 3)
            {
                await CallApi(new CallbackManager<UserList>
                {
                    ApiCall = async () => await _userService.List(name),
                    OnSuccess = SearchAssignmentManagerSuccess,
                    BeforeApiCall = SearchAssignmentManagerBeforeApiCall,
                    AfterApiCall = SearchAssignmentManagerAfterApiCall
                });
            }
        }

        private void SearchAssignmentManagerSuccess(UserList userList)
        {
            // Removes the signed-in user from the results before they are shown, and writes the
            // filtered list back into the response object as well.
            userList.Result = userList.Result.Where(a => a.Id != _session.CurrentUser.Id).ToList();
            Users = new List<User>(userList.Result);
        }

        // Display an activity indicator
        public void SearchAssignmentManagerBeforeApiCall()
        {
            IsLoadingAssignmentManager = true;
        }

        // Stop the activity indicator
        public void SearchAssignmentManagerAfterApiCall()
        {
            IsLoadingAssignmentManager = false;
        }
        
        public async Task PostAssignment(string projectId, decimal managerId, string role, DateTime startDate, DateTime endDate)
        {
            // Reset first because the setter ignores equal values: without this, a second
            // successful post would raise no change while the value was already true.
            PostAssignmentSuccess = false;

            // The decimal manager id is cast to long, which drops any fraction (12.9 becomes 12)
            // and throws OverflowException if the value is outside the range of long.
            AssignmentRequest assignmentRequest = new AssignmentRequest
            {
                ProjectId        = projectId,
                AssignmentRole   = role,
                ManagerGlobalId  = (long) managerId,
                StartDate        = startDate,
                EndDate          = endDate
            };

            // Set only inside OnSuccess, so the reload runs after CallApi has returned rather than
            // inside the callback.
            bool posted = false;
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => await _assignmentService.Post(assignmentRequest),
                OnSuccess = obj =>
                {
                    // The shared success handling runs before the success flag is raised.
                    OnSuccessBase(obj);
                    PostAssignmentSuccess = true;
                    posted = true;
                },
                OnError = obj =>
                {
                    // On failure, posted stays false, so the lists are not reloaded and
                    // PostAssignmentSuccess stays false.
                    OnErrorBase(obj);
                }
            });

            if (posted)
            {
                // Reloads assignments for the current AccountView, which rebuilds the sections and
                // resets every section to expanded.
                await Initialize();
            }
        }
    }
}
