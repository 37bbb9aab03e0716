/*
 * Loads the project list for the assignment team view and exposes it as ongoing and finished
 * project lists, along with the state of collapsible sections. StartAsync first marks the session
 * as being in the assignment team view. It then awaits the project service and passes the result
 * to ManageApiResponses, which calls OnSuccessGetProjectList on success. That handler fills both
 * project lists and builds SectionsDisplayed and SectionsStatus as parallel lists, so a section's
 * position in one matches its expanded flag in the other. The view then calls UpdateSection to
 * toggle a section and SetProjectId to record a chosen project.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Assignment;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel
{
    public class AssignmentTeamViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IProjectService _projectService;

        /// <summary>
        /// Holds the latest response. It is assigned once after the await and again in the success
        /// handler.
        /// </summary>
        private ProjectListManager _projectListManager;
        
        private List<Project> _projectsOnGoing;
        private List<Project> _projectsFinished;

        private List<AssignmentStatusEnum> _sectionsDisplayed;
        private CustomObservableCollection<bool> _sectionsStatus;

        public List<Project> ProjectsOnGoing
        {
            get => _projectsOnGoing;
            set
            {
                // Equals on two lists compares references, so only assigning a different list
                // instance raises the change notification; the same holds for the other setters
                // here.
                if (Equals(_projectsOnGoing, value)) return;
                _projectsOnGoing = value;
                RaisePropertyChanged();
            }
        }

        public List<Project> ProjectsFinished
        {
            get => _projectsFinished;
            set
            {
                if (Equals(_projectsFinished, value)) return;
                _projectsFinished = value;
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

        public AssignmentTeamViewModel(ISession session, IProjectService projectService)
        {
            _session        = session;
            _projectService = projectService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            // Set before the request is awaited, so the session records this view whatever the
            // request returns.
            _session.AccountView = AccountViewTypeEnum.AssignmentTeam;
            _projectListManager = await _projectService.ListManager();
            
            ManageApiResponses(_projectListManager, new CallbackManager<ProjectListManager>
            {
                OnSuccess = OnSuccessGetProjectList
            });
        }

        private void OnSuccessGetProjectList(ProjectListManager response)
        {
            _projectListManager = response;
            
            _projectListManager.Result.TryGetValue(AssignmentStatusEnum.OnGoing, out var projectsOnGoing);
            ProjectsOnGoing = projectsOnGoing;
            
            _projectListManager.Result.TryGetValue(AssignmentStatusEnum.Finished, out var projectsFinished);
            ProjectsFinished = projectsFinished;

            List<AssignmentStatusEnum> sectionsDisplayed = new List<AssignmentStatusEnum>();
            List<bool> sectionsStatus = new List<bool>();

            // A section is added only when its group has projects, so positions shift: with no
            // ongoing projects and three finished ones, SectionsDisplayed is [Finished] and
            // SectionsStatus is [true].
            if (ProjectsOnGoing.Count > 0)
            {
                sectionsDisplayed.Add(AssignmentStatusEnum.OnGoing);
                // Every section that is shown starts expanded.
                sectionsStatus.Add(true);
            }

            if (ProjectsFinished.Count > 0)
            {
                sectionsDisplayed.Add(AssignmentStatusEnum.Finished);
                sectionsStatus.Add(true);
            }

            // Fresh instances always differ by reference from the current ones, so both setters
            // raise change notifications here.
            SectionsDisplayed = new List<AssignmentStatusEnum>(sectionsDisplayed);
            SectionsStatus = new CustomObservableCollection<bool>(sectionsStatus);
        }

        public void UpdateSection(int id)
        {
            // id is a position in SectionsStatus, matching the same position in SectionsDisplayed;
            // in the example above, UpdateSection(0) flips the Finished section from true to
            // false.
            SectionsStatus[id] = !SectionsStatus[id];
        }

        public void SetProjectId(string id, string name)
        {
            // Stores the chosen project on the shared session rather than in this view model.
            _session.ProjectId = id;
            _session.ProjectName = name;
        }
    }
}
