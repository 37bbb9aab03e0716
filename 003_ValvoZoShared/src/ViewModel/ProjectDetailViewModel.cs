/*
 * Backs a project detail screen. On start it builds Project from the session's project id and name
 * and loads that project's assignments. It also lets the user search projects by code and move the
 * current assignment to another project. The session is the shared state: Initialize reads
 * ProjectId from it, UpdateAssignment writes the new id there before calling Initialize again, and
 * SetAssignmentId stores the chosen assignment's id and its user's id. Searches set
 * IsLoadingProject around the API call through CallApi's before and after hooks.
 */
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Shared.ViewModel {
    public class ProjectDetailViewModel : BaseViewModel {

        private readonly ISession _session;
        private readonly IProjectService _projectService;
        private readonly IAssignmentService _assignmentService;

        private List<Project> _projects;
        private Project _project;
        private List<Assignment> _assignments;
        private bool _isLoadingProject;
        private bool _editAssignmentSuccess;

        /*
         * Getters & Setters
         */

        public List<Project> Projects {
            get { return _projects; }
            set {
                if (Equals(_projects, value)) return;

                _projects = value;
                RaisePropertyChanged(() => Projects);
            }
        }

        public Project Project {
            get { return _project; }
            set {
                if (Equals(_project, value)) return;

                _project = value;
                RaisePropertyChanged(() => Project);
            }
        }

        public List<Assignment> Assignments {
            get { return _assignments; }
            set {
                if (Equals(_assignments, value)) return;

                _assignments = value;
                RaisePropertyChanged(() => Assignments);
            }
        }

        public bool IsLoadingProject {
            get { return _isLoadingProject; }
            set {
                if (_isLoadingProject == value) return;

                _isLoadingProject = value;
                RaisePropertyChanged(() => IsLoadingProject);
            }
        }

        // Edit Assignment
        public bool EditAssignmentSuccess {
            get { return _editAssignmentSuccess; }
            set {
                if (_editAssignmentSuccess == value) return;

                _editAssignmentSuccess = value;
                RaisePropertyChanged(() => EditAssignmentSuccess);
            }
        }

        /*
         * Constructor for Xamarin Forms 
         */

        public ProjectDetailViewModel(ISession iSession, IProjectService iProjectService, IAssignmentService assignmentService) {
            _session = iSession;
            _projectService = iProjectService;
            _assignmentService = assignmentService;
        }

        protected override async Task StartAsync(CancellationToken ct) {
            await Initialize();
        }

        private async Task Initialize() {
            // Project is rebuilt from session values on every call, so a reload after
            // UpdateAssignment picks up the new ProjectId.
            Project = new Project {
                Id = _session.ProjectId,
                Name = _session.ProjectName
            };
            // Load assignments by project
            AssignmentList assignments = await _assignmentService.GetByProject();
            ManageApiResponses<AssignmentList>(assignments, new CallbackManager<AssignmentList> {
                OnSuccess = (response => {
                    // Assignments is replaced only on success; on failure it keeps the list from
                    // the last successful load.
                    Assignments = assignments.Result;
                })
            });
        }

        public async Task SearchProject(string code) {
            // Each search asks for the first page of at most 10 projects.
            PaginationRequest request = new PaginationRequest { PageSize = 10, PageIndex = 1 };
            // Codes shorter than three characters trigger no call and leave Projects and
            // IsLoadingProject unchanged: "AB" returns at once, while "ABC" searches.
            if (code.Length >= 3) {
                // Load Projects
                await CallApi<ProjectList>(new CallbackManager<ProjectList> {
                    ApiCall = async () => await _projectService.List(code, request),
                    OnSuccess = SearchProjectSuccess,
                    BeforeApiCall = SearchProjectBeforeApiCall,
                    AfterApiCall = SearchProjectAfterApiCall
                });
            }
        }

        private void SearchProjectSuccess(ProjectList projectList) {
            // Copies the result into a new list, so Projects always gets a new reference and the
            // setter's equality check lets the change notification through.
            Projects = new List<Project>(projectList.Result);
        }

        public void SearchProjectBeforeApiCall() {
            IsLoadingProject = true;
        }

        public void SearchProjectAfterApiCall() {
            IsLoadingProject = false;
        }

        // save new project code for the user assignment
        public async Task UpdateAssignment(string projectId) {
            // Reset first, so that setting it to true after a later success raises a change even
            // when the previous update also succeeded.
            EditAssignmentSuccess = false;
            await CallApi<Entities.Model.Model>(new CallbackManager<Entities.Model.Model> {
                ApiCall = async () => await _assignmentService.PutProjectCode(projectId),
                OnSuccess = async (obj) => {
                    OnSuccessBase(obj);
                    // reload data
                    _session.ProjectId = projectId;
                    // Initialize reads ProjectId from the session, so the session has to be
                    // updated before this call for Project and Assignments to reflect the new
                    // project.
                    await Initialize();
                    // Becomes true only once Initialize has completed inside this callback.
                    EditAssignmentSuccess = true;
                },
                OnError = obj => {
                    OnErrorBase(obj);
                }
            });
        }

        public void SetAssignmentId(int position) {
            // position indexes Assignments, and that entry must have a User; both ids are taken
            // from the same entry.
            _session.CurrentAssignmentTeamUserId = Assignments[position].User.Id;
            _session.AssignmentIdForUser = Assignments[position].Id;
        }
    }
}
