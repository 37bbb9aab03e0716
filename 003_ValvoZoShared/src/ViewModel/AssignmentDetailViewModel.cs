/*
 * Loads one assignment for the session's current account view and turns it into the lists and
 * section flags that a detail screen binds to: pending, to-do, done and deleted objectives, plus
 * requested, received and declined assessments. Initialize fetches the assignment first, and only
 * if one came back does it build the assessment and objective groupings from it. Each public
 * action builds a request, sends it through CallApi, and on success reloads the assignment,
 * rebuilds the affected groupings, then raises its matching success flag. Which assignment id and
 * which service endpoint get used depends on _session.AccountView throughout. Project and manager
 * searches only fill the Projects and Users lists and toggle their loading flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reactive;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Assessment;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Request.Assignment;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using HttpStatusCode = System.Net.HttpStatusCode;

namespace ValvoZo.Shared.ViewModel
{
    using Model = ValvoZo.Shared.Entities.Model.Model;

    /// <summary>
    /// Every bindable property raises PropertyChanged only when the new value differs, so list
    /// properties are always given new List instances to make sure a change is signalled.
    /// </summary>
    public class AssignmentDetailViewModel : BaseViewModel
    {
        /// <summary>
        /// Shared with other code; it supplies the assignment ids, the account view and the current
        /// user, and receives the clicked assessment and objective.
        /// </summary>
        private readonly ISession _session;
        private readonly IAssignmentService _assignmentService;
        private readonly IProjectService _projectService;
        private readonly IUserService _userService;
        private readonly IObjectiveService _objectiveService;
        private readonly IAssessmentService _assessmentService;
        private AssessmentEnum _assessmentEnum;
        private User _currentUserManager;
        private bool _putAssignmentSuccess;
        private bool _addAssessmentSuccess;
        private bool _answerAssessmentSuccess;
        private bool _declineAssessmentSuccess;
        private bool _requestAssessmentSuccess;
        private bool _isLoadingAssignmentManager;
        private bool _isLoadingSearchProject;
        /// <summary>
        /// A plain field rather than a property, so its setter raises nothing;
        /// InitializeAssessments raises PropertyChanged for it by name after setting it.
        /// </summary>
        public RequestAssessmentButtonEnum RequestAssessmentButton;
        private Assignment _assignment;

        #region Public properties
        public AssessmentEnum AssessmentEnum
        {
            get => _assessmentEnum;
            set
            {
                if(_assessmentEnum == value)               {return;                }
                _assessmentEnum = value;
                RaisePropertyChanged(nameof(AssessmentEnum));
            }
        }
       
        /// <summary>
        /// Read straight from the session on every access, so it reflects whatever view the session
        /// holds at that moment, not the view at load time.
        /// </summary>
        public AccountViewTypeEnum AccountView => _session.AccountView;

        /// <summary>
        /// Copied from Assignment.Manager after each load or reload that goes through
        /// InitializeAssignment or PutAssignmentOnSuccess; it is null when no assignment is loaded.
        /// </summary>
        public User CurrentUserManager
        {
            get => _currentUserManager;
            set
            {
                if (Equals(_currentUserManager, value)) {return;}
                _currentUserManager = value;
                RaisePropertyChanged(nameof(CurrentUserManager));
            }
        }

        /// <summary>
        /// Each action flag follows the same pattern: the action sets it to false before calling
        /// the API, and its success handler sets it to true only after the reload finishes. Because
        /// the setter skips equal values, the reset to false is what lets a second success raise
        /// PropertyChanged again.
        /// </summary>
        public bool PutAssignmentSuccess
        {
            get => _putAssignmentSuccess;
            set
            {
                if(_putAssignmentSuccess == value)               {return;                }
                _putAssignmentSuccess = value;
                RaisePropertyChanged(nameof(PutAssignmentSuccess));
            }
        }
        
        public bool AddAssessmentSuccess
        {
            get => _addAssessmentSuccess;
            set
            {
                if(_addAssessmentSuccess == value)               {return;                }
                _addAssessmentSuccess = value;
                RaisePropertyChanged(nameof(AddAssessmentSuccess));
            }
        }

        public bool AnswerAssessmentSuccess
        {
            get => _answerAssessmentSuccess;
            set
            {
                if(_answerAssessmentSuccess == value)               {return;                }
                _answerAssessmentSuccess = value;
                RaisePropertyChanged(nameof(AnswerAssessmentSuccess));
            }
        }
        public bool DeclineAssessmentSuccess
        {
            get => _declineAssessmentSuccess;
            set
            {
                if(_declineAssessmentSuccess == value)               {return;                }
                _declineAssessmentSuccess = value;
                RaisePropertyChanged(nameof(DeclineAssessmentSuccess));
            }
        }

        public bool RequestAssessmentSuccess
        {
            get => _requestAssessmentSuccess;
            set
            {
                if(_requestAssessmentSuccess == value)               {return;                }
                _requestAssessmentSuccess = value;
                RaisePropertyChanged(nameof(RequestAssessmentSuccess));
            }
        }

        #region Load projects
        /// <summary>
        /// Set to true before a manager search call and back to false after it, through the
        /// BeforeApiCall and AfterApiCall hooks.
        /// </summary>
        public bool IsLoadingAssignmentManager
        {
            get => _isLoadingAssignmentManager;
            set
            {
                if(_isLoadingAssignmentManager == value)               {return;                }
                _isLoadingAssignmentManager = value;
                RaisePropertyChanged(nameof(IsLoadingAssignmentManager));
            }
        }
        
        public bool IsLoadingSearchProject
        {
            get => _isLoadingSearchProject;
            set
            {
                if(_isLoadingSearchProject == value)               {return;                }
                _isLoadingSearchProject = value;
                RaisePropertyChanged(nameof(IsLoadingSearchProject));
            }
        }

        #endregion
        /// <summary>
        /// Set only by a successful load; a failed call leaves the previous value, which is null
        /// before the first success.
        /// </summary>
        public Assignment Assignment
        {
            get => _assignment;
            set
            {
                if (Equals(_assignment, value))
                {
                    return;
                }
                _assignment = value;
                RaisePropertyChanged(nameof(Assignment));
            }
        }

        private AssignmentEnum _assignmentEnum;

        /// <summary>
        /// Selects which pair of section lists UpdateSection toggles; None makes UpdateSection do
        /// nothing.
        /// </summary>
        public AssignmentEnum AssignmentEnum
        {
            get => _assignmentEnum;
            set
            {
                if(_assignmentEnum == value)               {return;                }
                _assignmentEnum = value;
                RaisePropertyChanged(nameof(AssignmentEnum));
            }
        }

        private List<ObjectiveStatus> _sectionsDisplayedObjectives;
        /// <summary>
        /// Parallel to SectionsStatusObjectives: index i here names a section and index i there
        /// holds whether that section is expanded. Both are rebuilt together in
        /// InitializeObjectiveList.
        /// </summary>
        public List<ObjectiveStatus> SectionsDisplayedObjectives
        {
            get => _sectionsDisplayedObjectives;
            set
            {
                if (Equals(_sectionsDisplayedObjectives, value))
                {
                    return;
                }
                _sectionsDisplayedObjectives = value;
                RaisePropertyChanged(nameof(SectionsDisplayedObjectives));
            }
        }
        
        private CustomObservableCollection<bool> _sectionStatusObjectives;
        public CustomObservableCollection<bool> SectionsStatusObjectives
        {
            get => _sectionStatusObjectives;
            set
            {
                if (Equals(_sectionStatusObjectives, value))
                {
                    return;
                }
                _sectionStatusObjectives = value;
                RaisePropertyChanged(nameof(SectionsStatusObjectives));
            }
        }
        private List<Entities.Model.Objective.Objective> _objectivesPending;

        /// <summary>
        /// Groups four statuses (WaitingAchievement, WaitingApproval, ApprovedDelete, ApprovedEdit)
        /// into one section keyed as WaitingApproval.
        /// </summary>
        public List<Entities.Model.Objective.Objective> ObjectivesPending
        {
            get => _objectivesPending;
            set
            {
                if (Equals(_objectivesPending, value))
                {
                    return;
                }
                _objectivesPending= value;
                RaisePropertyChanged(nameof(ObjectivesPending));
            }
        }

        private List<Entities.Model.Objective.Objective> _objectivesTodo;
        /// <summary>
        /// Only Approved objectives, sorted by ascending DueDate.
        /// </summary>
        public List<Entities.Model.Objective.Objective> ObjectivesTodo
        {
            get => _objectivesTodo;
            set
            {
                if (Equals(_objectivesTodo, value))
                {
                    return;
                }
                _objectivesTodo= value;
                RaisePropertyChanged(nameof(ObjectivesTodo));
            }
        }
        
        private List<Entities.Model.Objective.Objective> _objectivesDone;
        public List<Entities.Model.Objective.Objective> ObjectivesDone
        {
            get => _objectivesDone;
            set
            {
                if (Equals(_objectivesDone, value))
                {
                    return;
                }
                _objectivesDone= value;
                RaisePropertyChanged(nameof(ObjectivesDone));
            }
        }
        
        private List<Entities.Model.Objective.Objective> _objectivesDeleted;
        public List<Entities.Model.Objective.Objective> ObjectivesDeleted
        {
            get => _objectivesDeleted;
            set
            {
                if (Equals(_objectivesDeleted, value))
                {
                    return;
                }
                _objectivesDeleted= value;
                RaisePropertyChanged(nameof(ObjectivesDeleted));
            }
        }
        
        
        
        private List<AssessmentStatusEnum> _sectionsDisplayedAssessments;

        /// <summary>
        /// Parallel to SectionsStatusAssessments by index, like the objective pair; REQUESTED is
        /// always at index 0.
        /// </summary>
        public List<AssessmentStatusEnum> SectionsDisplayedAssessments
        {
            get => _sectionsDisplayedAssessments;
            set
            {
                if (Equals(_sectionsDisplayedAssessments, value))
                {
                    return;
                }
                _sectionsDisplayedAssessments = value;
                RaisePropertyChanged(nameof(SectionsDisplayedAssessments));
            }
        }
        
        private CustomObservableCollection<bool> _sectionsStatusAssessments;
        public CustomObservableCollection<bool> SectionsStatusAssessments
        {
            get => _sectionsStatusAssessments;
            set
            {
                if (Equals(_sectionsStatusAssessments, value))
                {
                    return;
                }
                _sectionsStatusAssessments = value;
                RaisePropertyChanged(nameof(SectionsStatusAssessments));
            }
        }

        private List<User> _users;
        public List<User> Users
        {
            get => _users;
            set
            {
                if (Equals(_users, value))
                {
                    return;
                }
                _users = value;
                RaisePropertyChanged(nameof(Users));
            }
        }

        private List<Project> _projects;
        public List<Project> Projects
        {
            get => _projects;
            set
            {
                if (Equals(_projects, value))
                {
                    return;
                }
                _projects = value;
                RaisePropertyChanged(nameof(Projects));
            }
        }

        /// <summary>
        /// The single assessment in REQUESTED status, or null when there is none; DeclineAssessment
        /// and AnswerAssessment read its Id, so they need it to be non-null.
        /// </summary>
        private AssessmentAssignment _assessmentRequest;
        public AssessmentAssignment AssessmentRequest
        {
            get => _assessmentRequest;
            set
            {
                if (Equals(_assessmentRequest, value))
                {
                    return;
                }
                _assessmentRequest = value;
                RaisePropertyChanged(nameof(AssessmentRequest));
            }
        }
        private List<AssessmentAssignment> _assessmentsReceived;
        /// <summary>
        /// Sorted newest first by AssessDate; AssessmentsDeclined uses the same ordering.
        /// </summary>
        public List<AssessmentAssignment> AssessmentsReceived
        {
            get => _assessmentsReceived;
            set
            {
                if (Equals(_assessmentsReceived, value))
                {
                    return;
                }
                _assessmentsReceived= value;
                RaisePropertyChanged(nameof(AssessmentsReceived));
            }
        }

        private List<AssessmentAssignment> _assessmentsDeclined;
        public List<AssessmentAssignment> AssessmentsDeclined
        {
            get => _assessmentsDeclined;
            set
            {
                if (Equals(_assessmentsDeclined, value))
                {
                    return;
                }
                _assessmentsDeclined= value;
                RaisePropertyChanged(nameof(AssessmentsDeclined));
            }
        }
        #endregion

        #region Action success
        private bool _declineSuccess;
        /// <summary>
        /// Flags for the objective actions; they follow the same reset-then-set pattern as the
        /// assessment flags above.
        /// </summary>
        public bool DeclineSuccess
        {
            get => _declineSuccess;
            set
            {
                if(_declineSuccess == value)               {return;                }
                _declineSuccess = value;
                RaisePropertyChanged(nameof(DeclineSuccess));
            }
        }
        private bool _doneSuccess;
        public bool DoneSuccess
        {
            get => _doneSuccess;
            set
            {
                if(_doneSuccess == value)               {return;                }
                _doneSuccess = value;
                RaisePropertyChanged(nameof(DoneSuccess));
            }
        }
        private bool _updateSuccess;
        public bool UpdateSuccess
        {
            get => _updateSuccess;
            set
            {
                if(_updateSuccess == value)               {return;                }
                _updateSuccess = value;
                RaisePropertyChanged(nameof(UpdateSuccess));
            }
        }
        private bool _acceptSuccess;
        public bool AcceptSuccess
        {
            get => _acceptSuccess;
            set
            {
                if(_acceptSuccess == value)               {return;                }
                _acceptSuccess = value;
                RaisePropertyChanged(nameof(AcceptSuccess));
            }
        }
        private bool _addSuccess;
        public bool AddSuccess
        {
            get => _addSuccess;
            set
            {
                if(_addSuccess == value)               {return;                }
                _addSuccess = value;
                RaisePropertyChanged(nameof(AddSuccess));
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the services and the session; nothing is loaded until StartAsync or
        /// Initialize runs.
        /// </summary>
        public AssignmentDetailViewModel(
            ISession iSession,
            IAssignmentService assignmentService,
            IUserService userService,
            IProjectService projectService,
            IAssessmentService assessmentService,
            IObjectiveService objectiveService
        )
        {
            _session = iSession;
            _assignmentService = assignmentService;
            _userService = userService;
            _projectService = projectService;
            _assessmentService = assessmentService;
            _objectiveService = objectiveService;
        }
        #endregion

        /// <summary>
        /// Called by the base view model's start logic; the token is not passed on, so the load
        /// cannot be cancelled through it.
        /// </summary>
        protected override async Task StartAsync(CancellationToken ct)
        {
            await Initialize();
        }
        
        #region Private methods

        /// <summary>
        /// Order matters: both groupings read Assignment.Assessments and Assignment.Objectives, so
        /// they can only run after the fetch.
        /// </summary>
        public async Task Initialize()
        {
            await InitializeAssignment();
            // Stops here when the fetch failed or returned nothing, because both groupings
            // dereference Assignment and would throw on null.
            if (Assignment == null)
            {
                return;
            }
            InitializeAssessments();
            InitializeObjectiveList();
        }

        /// <summary>
        /// Fetches the assignment for the current view and then copies its manager into
        /// CurrentUserManager.
        /// </summary>
        private async Task InitializeAssignment()
        {
            long assignmentId = _session.AssignmentId;
            // The two team views show someone else's assignment, so they use AssignmentIdForUser;
            // every other view keeps the session's own AssignmentId.
            switch (_session.AccountView)
            {
                case AccountViewTypeEnum.AssignmentTeam:
                case AccountViewTypeEnum.DirectTeam:
                    assignmentId = _session.AssignmentIdForUser;
                    break;
            }
            // No OnError is given here, unlike the action methods, so a failure only leaves
            // Assignment unchanged.
            await this.CallApi(new CallbackManager<Assignment>
            {
                ApiCall = async () =>  { return await _assignmentService.Get(assignmentId); },
                OnSuccess = response =>
                {
                    Assignment = response;
                }
            });
            // Runs after the call whether or not it succeeded; the null-conditional makes it null
            // when no assignment is loaded.
            CurrentUserManager = Assignment?.Manager;
        }

        /// <summary>
        /// Reloads the assignment after a change. Errors go through CallApi, and Assignment keeps its
        /// previous value when the call fails.
        /// </summary>
        private async Task ReloadAssignment(long assignmentId)
        {
            await this.CallApi(new CallbackManager<Assignment>
            {
                ApiCall = async () => { return await _assignmentService.Get(assignmentId); },
                OnSuccess = response => { Assignment = response; }
            });
        }
        //PUT
        public async Task PutAssignment(string projectId, decimal managerId, string role, DateTime startDate, DateTime endDate)
        {
            // Reset first so that a later success can raise a change even if the previous PUT also
            // succeeded.
            PutAssignmentSuccess = false;
            // The Id is AssignmentId in MyAccount and AssignmentIdForUser in every other view. The
            // decimal manager id is cast to long, which drops any fraction (12.9 becomes 12) and
            // throws OverflowException outside the long range.
            var assignmentRequest = new AssignmentRequest
            {
                ProjectId = projectId,
                Id = _session.AccountView == AccountViewTypeEnum.MyAccount ? _session.AssignmentId : _session.AssignmentIdForUser,
                AssignmentRole = role,
                ManagerGlobalId = (long) managerId,
                StartDate = startDate,
                EndDate = endDate
            };
            // On success the handler reloads the assignment; on failure OnErrorBase handles it and
            // PutAssignmentSuccess stays false.
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () =>  {  return await _assignmentService.Put(assignmentRequest);  },
                OnSuccess = PutAssignmentOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }

        //đéclaration de la fonction onsuccess
        private async void PutAssignmentOnSuccess(Model obj)
        {
            // Being async void, this handler cannot be awaited by CallApi, so PutAssignment can
            // return before the reload ends. The PutAssignmentSuccess flag set at the end is the
            // real completion signal.
            OnSuccessBase(obj);
            //on place dans la propriété de la vm l'object réponse de l'api
            await ReloadAssignment(_session.AccountView == AccountViewTypeEnum.MyAccount ? _session.AssignmentId : _session.AssignmentIdForUser);
            // The reload can change the manager, so CurrentUserManager is refreshed here;
            // ReloadAssignment alone does not do it.
            CurrentUserManager = Assignment?.Manager;
            PutAssignmentSuccess = true;
        }
        /// <summary>
        /// Declines the pending requested assessment, so AssessmentRequest must be set beforehand;
        /// with no request pending, reading its Id throws.
        /// </summary>
        public async Task DeclineAssessment(string content)
        {
            DeclineAssessmentSuccess = false;
            // Carries the pending request's Id and the decline text.
            var assignmentRequest = new AssessmentAssignmentRequest
            {
                Id = AssessmentRequest.Id,
                Content = content
            };
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () =>  { return await _assessmentService.DeclineAssessment(assignmentRequest); },
                OnSuccess = DeclineAssessmentOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// Reloads with AssignmentIdForUser and then rebuilds only the assessment groupings, since
        /// objectives are not affected.
        /// </summary>
        private async void DeclineAssessmentOnSuccess(Model obj)
        {
            OnSuccessBase(obj);
            await ReloadAssignment(_session.AssignmentIdForUser);
            InitializeAssessments();
            DeclineAssessmentSuccess = true;
        }
        /// <summary>
        /// Answers the pending request; it uses the same endpoint as PostAssessment but sends the
        /// request's Id instead of 0, so it also needs a non-null AssessmentRequest.
        /// </summary>
        public async Task AnswerAssessment(string content)
        {
            AnswerAssessmentSuccess = false;
            var assignmentRequest = new AssessmentAssignmentRequest
            {
                Id = AssessmentRequest.Id,
                Content = content
            };
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () =>  { return await _assessmentService.PostToAssignment(assignmentRequest); },
                OnSuccess = AnswerAssessmentOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// Same reload-then-rebuild order as the decline handler; the flag is raised last so
        /// listeners see the refreshed lists.
        /// </summary>
        private async void AnswerAssessmentOnSuccess(Model obj)
        {
            OnSuccessBase(obj);
            await ReloadAssignment(_session.AssignmentIdForUser);
            InitializeAssessments();
            AnswerAssessmentSuccess = true;
        }
        /// <summary>
        /// Sends Id 0, so unlike AnswerAssessment it does not need a pending request.
        /// </summary>
        public async Task PostAssessment(string content)
        {
            AddAssessmentSuccess = false;
            var assignmentRequest = new AssessmentAssignmentRequest
            {
                Id = 0,
                Content = content };
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () =>  { return await _assessmentService.PostToAssignment(assignmentRequest); },
                OnSuccess = PostAssessmentOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// Reloads with AssignmentIdForUser, rebuilds the assessment groupings, then raises
        /// AddAssessmentSuccess.
        /// </summary>
        private async void PostAssessmentOnSuccess(Model obj)
        {
            OnSuccessBase(obj);
            await ReloadAssignment(_session.AssignmentIdForUser);
            InitializeAssessments();
            AddAssessmentSuccess = true;
        }
        /// <summary>
        /// The assignment id goes as its own argument, chosen at the time of the call from the
        /// current view.
        /// </summary>
        public async Task RequestAssessment(string detail) {
            RequestAssessmentSuccess = false;
            var assignmentRequest = new AssessmentAssignmentRequest
            {
                Id = 0,
                Content = detail,
            };
            // MyAccount uses the session's own AssignmentId; any other view uses
            // AssignmentIdForUser.
            long assignmentId = AccountView == AccountViewTypeEnum.MyAccount
                    ? _session.AssignmentId
                    : _session.AssignmentIdForUser;
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () =>  { return await _assessmentService.RequestAssessment(assignmentRequest, assignmentId); },
                OnSuccess = RequestAssessmentOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// Picks the id again with the same rule, so the reload fetches the same assignment the
        /// request was sent for.
        /// </summary>
        private async void RequestAssessmentOnSuccess(Model obj)
        {
            OnSuccessBase(obj);
            var assignmentId = AccountView == AccountViewTypeEnum.MyAccount
                    ? _session.AssignmentId
                    : _session.AssignmentIdForUser;
            await ReloadAssignment(assignmentId);
            InitializeAssessments();
            RequestAssessmentSuccess = true;
        }

        /// <summary>
        /// Finds the pending request, picks which request button to show, splits received and
        /// declined assessments, and rebuilds the assessment sections with every section expanded.
        /// </summary>
        private void InitializeAssessments()
        {
            // SingleOrDefault throws if more than one assessment is in REQUESTED status; an
            // assessment of another type becomes null through the as cast.
            AssessmentRequest = Assignment.Assessments.SingleOrDefault(o => o.Status == AssessmentStatusEnum.ASSESS_STA_REQUESTED) as AssessmentAssignment;
            if (AssessmentRequest == null)
            {
                // With no pending request, the AssignmentTeam view gets ShowGiveButton and every
                // other view gets ShowRequestButton.
                if (AccountView  != AccountViewTypeEnum.AssignmentTeam)
                {
                    RequestAssessmentButton = RequestAssessmentButtonEnum.ShowRequestButton;
                }
                else
                {
                    RequestAssessmentButton = RequestAssessmentButtonEnum.ShowGiveButton;
                }
            }
            else if (AccountView == AccountViewTypeEnum.AssignmentTeam)
            {
                // With a pending request, only AssignmentTeam gets the variant with buttons, which
                // fits the decline and answer actions that work on that request.
                RequestAssessmentButton =RequestAssessmentButtonEnum.ShowAssessmentRequestWithButtons;
            }
            else
            {
                RequestAssessmentButton =RequestAssessmentButtonEnum.ShowAssessmentRequest;
            }
            // Needed because RequestAssessmentButton is a field and raises nothing by itself.
            RaisePropertyChanged(nameof(RequestAssessmentButton));
            // Cast throws InvalidCastException if any received entry is not an
            // AssessmentAssignment; the declined query below behaves the same way.
            AssessmentsReceived = Assignment.Assessments
                .Where(o => o.Status == AssessmentStatusEnum.ASSESS_STA_RECEIVED).Cast<AssessmentAssignment>()
                .OrderByDescending(a => a.AssessDate)
                .ToList();
            AssessmentsDeclined = Assignment.Assessments
                .Where(o => o.Status == AssessmentStatusEnum.ASSESS_STA_DECLINED)
                .Cast<AssessmentAssignment>()
                .OrderByDescending(a => a.AssessDate)
                .ToList();
            // Built in local lists first and then copied into new instances, so each property
            // setter sees a new reference and raises PropertyChanged.
            var sectionsDisplayed = new List<AssessmentStatusEnum>();
            var sectionsStatus = new CustomObservableCollection<bool>();
            // REQUESTED is added even when no request exists, so it is always section 0. For
            // example, with 2 received and 0 declined the result is [REQUESTED, RECEIVED] with
            // flags [true, true].
            sectionsDisplayed.Add(AssessmentStatusEnum.ASSESS_STA_REQUESTED);
            sectionsStatus.Add(true);
            if (AssessmentsReceived.Count > 0)
            {
                sectionsDisplayed.Add(AssessmentStatusEnum.ASSESS_STA_RECEIVED);
                sectionsStatus.Add(true);
            }

            if (AssessmentsDeclined.Count > 0)
            {
                sectionsDisplayed.Add(AssessmentStatusEnum.ASSESS_STA_DECLINED);
                sectionsStatus.Add(true);
            }

            // Setting the two properties one after the other means a listener of the first can
            // briefly see it paired with the old status collection.
            SectionsDisplayedAssessments = new List<AssessmentStatusEnum>(sectionsDisplayed);
            SectionsStatusAssessments = new CustomObservableCollection<bool>(sectionsStatus);
        }
        /// <summary>
        /// Stores the tapped assessment on the session, where other code can read it.
        /// </summary>
        public void  AssessmentClicked(AssessmentAssignment assessment)
        {
            _session.AssessmentClicked = assessment;
        }
        
        /// <summary>
        /// Splits Assignment.Objectives into four status groups and rebuilds the objective sections
        /// in a fixed order; empty groups get no section.
        /// </summary>
        private void InitializeObjectiveList()
        {
            // Objectives with any status not listed in these four filters appear in no group.
            ObjectivesPending = new List<Entities.Model.Objective.Objective>(Assignment.Objectives.Where(
                obj => obj.Status == ObjectiveStatus.WaitingAchievement || 
                      obj.Status == ObjectiveStatus.WaitingApproval ||
                      obj.Status == ObjectiveStatus.ApprovedDelete ||
                      obj.Status == ObjectiveStatus.ApprovedEdit));
            ObjectivesTodo = new List<Entities.Model.Objective.Objective>(Assignment.Objectives.Where(obj => obj.Status == ObjectiveStatus.Approved).OrderBy(obj => obj.DueDate));
            ObjectivesDone = new List<Entities.Model.Objective.Objective>(Assignment.Objectives.Where(obj => obj.Status == ObjectiveStatus.Achieved));
            ObjectivesDeleted = new List<Entities.Model.Objective.Objective>(Assignment.Objectives.Where(obj => obj.Status == ObjectiveStatus.Deleted));
            // Example: 1 pending, 0 to-do, 3 done, 0 deleted gives sections [WaitingApproval,
            // Achieved] with flags [false, true], so UpdateSection(1) collapses the done group.
            var sectionsDisplayed = new List<ObjectiveStatus>();
            var sectionsStatus = new CustomObservableCollection<bool>();
            // The pending section is the only one that starts collapsed (false); every other
            // section starts expanded.
            if (ObjectivesPending.Count > 0)
            {
                sectionsDisplayed.Add(ObjectiveStatus.WaitingApproval);
                sectionsStatus.Add(false);
            }
            if (ObjectivesTodo.Count > 0)
            {
                sectionsDisplayed.Add(ObjectiveStatus.Approved);
                sectionsStatus.Add(true);
            }

            if (ObjectivesDone.Count > 0)
            {
                sectionsDisplayed.Add(ObjectiveStatus.Achieved);
                sectionsStatus.Add(true);
            }
            if (ObjectivesDeleted.Count > 0)
            {
                sectionsDisplayed.Add(ObjectiveStatus.Deleted);
                sectionsStatus.Add(true);
            }
            // New instances again so both setters raise PropertyChanged even when the contents
            // match the previous lists.
            SectionsDisplayedObjectives = new List<ObjectiveStatus>(sectionsDisplayed);
            SectionsStatusObjectives = new CustomObservableCollection<bool>(sectionsStatus);
        }
        /// <summary>
        /// id is a section index into the status collection chosen by AssignmentEnum, as built by
        /// InitializeObjectiveList or InitializeAssessments.
        /// </summary>
        public void UpdateSection(int id)
        {
            switch (AssignmentEnum)
            {
                case AssignmentEnum.Objectives:
                    // Flips expanded and collapsed in place; the collection itself is not
                    // replaced, so the SectionsStatusObjectives property does not raise
                    // PropertyChanged.
                    SectionsStatusObjectives[id] = !SectionsStatusObjectives[id];
                    break;
                case AssignmentEnum.Assessments:
                    SectionsStatusAssessments[id] = !SectionsStatusAssessments[id];
                    break;
                case AssignmentEnum.None:
                    break;
            }
        }
        /// <summary>
        /// code must not be null; fewer than 3 characters makes no call and leaves Projects as it
        /// was.
        /// </summary>
        public async Task SearchProject(string code)
        {
            // Always asks for page index 1 with page size 10, so further pages are never requested
            // here.
            var paginationRequest = new PaginationRequest { PageSize = 10, PageIndex = 1};

            if (code.Length >= 3)
            {
                // The loading flag is driven by the BeforeApiCall and AfterApiCall hooks rather
                // than set inline.
                await this.CallApi(new CallbackManager<ProjectList>
                {
                    ApiCall = async () => { return await _projectService.List(code, paginationRequest); },
                    OnSuccess = SearchProjectSuccess,
                    BeforeApiCall = SearchProjectBeforeApiCall,
                    AfterApiCall = SearchProjectAfterApiCall,
                });
            }
        }
        /// <summary>
        /// Replaces Projects with a copy of the result list.
        /// </summary>
        private void SearchProjectSuccess(ProjectList projectList)
        {
            Projects = new List<Project>(projectList.Result);
        }
        public void SearchProjectBeforeApiCall()
        {
            IsLoadingSearchProject = true;
        }
        public void SearchProjectAfterApiCall()
        {
            IsLoadingSearchProject = false;
        }
        /// <summary>
        /// Same 3-character minimum as SearchProject; shorter names make no call and leave Users
        /// unchanged. name must not be null.
        /// </summary>
        public async Task SearchAssignmentManager(string name)
        {
            if (name.Length >= 3)
            {
                await this.CallApi(new CallbackManager<UserList>
                {
                    ApiCall = async () =>
                    {
                        return await  _userService.List(name);
                    },
                    OnSuccess = SearchAssignmentManagerSuccess,
                    BeforeApiCall = SearchAssignmentManagerBeforeApiCall,
                    AfterApiCall = SearchAssignmentManagerAfterApiCall,
                });
            }
        }
        private void SearchAssignmentManagerSuccess(UserList userList)
        {
            // Removes the logged-in user from the results before copying them, so that user never
            // appears in Users. This also changes the response's own Result list.
            userList.Result = userList.Result.Where(a => a.Id != _session.CurrentUser.Id).ToList();
            Users = new List<User>(userList.Result);
        }
        public void SearchAssignmentManagerBeforeApiCall()
        {
            IsLoadingAssignmentManager = true;
        }
        public void SearchAssignmentManagerAfterApiCall()
        {
            IsLoadingAssignmentManager = false;
        }

        /// <summary>
        /// The objective actions share one shape: reset the flag, call the service, and on success
        /// reload the assignment and rebuild only the objective groupings.
        /// </summary>
        public async Task Accept(long objectiveId)
        {
            AcceptSuccess = false;
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () => { return await _objectiveService.Accept(objectiveId); },
                OnSuccess = AcceptOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// The decline reason travels with the objective id in one request.
        /// </summary>
        public async Task Decline(long objectiveId, string reason)
        {
            DeclineSuccess = false;
            var objectiveRequest = new ActionObjectiveRequest
            {
                ObjectiveId = objectiveId, 
                Content = reason
            };
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () => { return await _objectiveService.Decline(objectiveRequest); },
                OnSuccess = DeclineOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// The endpoint depends on the account view; CategoryId and UserId are sent as fixed
        /// values.
        /// </summary>
        public async Task Update(long objectiveId, DateTime dueDate, string description, string title)
        {
            UpdateSuccess = false;
            var objectiveRequest = new DevelopmentObjectiveRequest
            {
                CategoryId = 1,
                DateDue = dueDate,
                Description = description,
                Title = title,
                UserId = 1,
                ObjectiveId = objectiveId,
            };
            Func<Task<Model>> ApiCall;
            // MyAccount goes to PutTM, DirectTeam to PutCM and AssignmentTeam to PutAM.
            switch (_session.AccountView)
            {
                case AccountViewTypeEnum.MyAccount:
                    ApiCall = async () => { return await _objectiveService.PutTM(objectiveRequest); };
                    break;
                case AccountViewTypeEnum.DirectTeam:
                    ApiCall = async () => { return await _objectiveService.PutCM(objectiveRequest); };
                    break;
                case AccountViewTypeEnum.AssignmentTeam:
                    ApiCall = async () => { return await _objectiveService.PutAM(objectiveRequest); };
                    break;
                // Any other view falls back to the same endpoint as MyAccount.
                default:
                    ApiCall = async () => { return await _objectiveService.PutTM(objectiveRequest); };
                    break;
            }

            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = ApiCall,
                OnSuccess = UpdateOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// Needs a loaded Assignment, since its Id, and in AssignmentTeam also its User, are read
        /// while building the request.
        /// </summary>
        public async Task Add(DateTime dueDate, string description, string title)
        {
            AddSuccess = false;
            // UserId is the assignment owner's id only in AssignmentTeam, otherwise the fixed
            // value; ObjectiveId is always sent as 1.
            var objectiveRequest = new AssignmentObjectiveRequest
            {
                AssignmentId = Assignment.Id,
                DateDue = dueDate,
                Description = description,
                Title = title,
                UserId = _session.AccountView == AccountViewTypeEnum.AssignmentTeam ? Assignment.User.Id : 1,
                ObjectiveId = 1,
            };
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () =>
                {
                    // The view is checked when the call runs, not when the request was built;
                    // AssignmentTeam uses PostAssignmentAM and all other views use PostAssignment.
                    if (_session.AccountView == AccountViewTypeEnum.AssignmentTeam)
                    {
                        return await _objectiveService.PostAssignmentAM(objectiveRequest);
                    }
                    return await _objectiveService.PostAssignment(objectiveRequest);
                },
                OnSuccess = AddOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }
        /// <summary>
        /// The endpoint is chosen inside DoneObjective when the call runs.
        /// </summary>
        public async Task Done(long objectiveId, string reason)
        {
            DoneSuccess = false;
            var objectiveRequest = new ActionObjectiveRequest()
            {
                ObjectiveId = objectiveId,
                Content = reason
            };
            await this.CallApi(new CallbackManager<Model>
            {
                ApiCall = async () => { return await DoneObjective(objectiveRequest);},
                OnSuccess = DoneOnSuccess,
                OnError = (obj) => OnErrorBase(obj)
            });
        }

        private async Task<Model> DoneObjective(ActionObjectiveRequest objectiveRequest)
        {
            // DirectTeam and AssignmentTeam mark the objective achieved; every other view,
            // MyAccount included, uses Done.
            if (AccountView == AccountViewTypeEnum.DirectTeam || AccountView == AccountViewTypeEnum.AssignmentTeam)
            {
                return await _objectiveService.Achieve(objectiveRequest);
            }
            return await _objectiveService.Done(objectiveRequest);
        }

        /// <summary>
        /// Goes through InitializeAssignment rather than ReloadAssignment, so it uses the
        /// view-based id rule and also refreshes CurrentUserManager. Assessment groupings are not
        /// rebuilt.
        /// </summary>
        private async Task ReloadObjective()
        {
            await InitializeAssignment();
            InitializeObjectiveList();
        }
        /// <summary>
        /// Like the other objective handlers it is async void, so the Update call can finish before
        /// the reload; UpdateSuccess marks the real end.
        /// </summary>
        private async void UpdateOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            UpdateSuccess = true;
        }
        private async void AddOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            AddSuccess = true;
        }
        private async void DeclineOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            DeclineSuccess = true;
        }
        private async void AcceptOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            AcceptSuccess = true;
        }
        private async void DoneOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            DoneSuccess = true;
        }
        /// <summary>
        /// Stores the tapped objective id on the session, where other code can read it.
        /// </summary>
        public void ClickObjective(long id)
        {
            _session.IdObjectiveClicked = id;
        }
        
        #endregion
    }
}
