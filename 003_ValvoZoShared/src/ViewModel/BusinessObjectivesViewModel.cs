/*
 * Loads the business objectives for the session's account view, groups them by creation year, and
 * gives a view per-year status lists and section on/off flags. StartAsync calls
 * InitializeObjectives, which picks the service call, awaits it and passes the result to
 * OnSuccessGetObjectiveList. That method rebuilds Objectives and _sectionsByYear and selects the
 * first year through UpdateTab. UpdateTab and UpdateSection read _sectionsByYear, so they need
 * that load to have run. Accept, Decline, Update, Done and Add each clear their success flag, go
 * through CallApi, and on success reload the whole list before setting the flag to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using GalaSoft.MvvmLight.Command;

namespace ValvoZo.Shared.ViewModel
{
    using Model = ValvoZo.Shared.Entities.Model.Model;

    public class BusinessObjectivesViewModel : BaseViewModel
    {
        #region Variables
        private readonly ISession _session;
        private readonly IObjectiveService _objectiveService;
        //------Updatable ObservableProperties
        private ObjectiveList _objectiveList;
        /// <summary>
        /// Objectives grouped by the year of their CreationDate. The dictionary is rebuilt on every
        /// load, with keys ordered by DescendingComparer.
        /// </summary>
        private SortedDictionary<int, List<Entities.Model.Objective.Objective>> _objectives;
        private List<Entities.Model.Objective.Objective> _objectivesTodo;
        private List<Entities.Model.Objective.Objective> _objectivesDone;
        private List<Entities.Model.Objective.Objective> _objectivesDeleted;
        private List<Entities.Model.Objective.Objective> _objectivesPending;
        private List<Entities.Model.Objective.Objective> _objectivesNone = new List<Entities.Model.Objective.Objective>();
        /// <summary>
        /// The section flags of the year currently shown. This is the same dictionary instance
        /// stored in _sectionsByYear, not a copy.
        /// </summary>
        private Dictionary<ObjectiveStatus, bool> _sections;
        /// <summary>
        /// For each year, the status groups that have at least one objective, mapped to a flag that
        /// UpdateSection toggles. A year key exists only if some objective was created in that
        /// year.
        /// </summary>
        private Dictionary<int, Dictionary<ObjectiveStatus, bool>> _sectionsByYear;
        private int _currentYear;

        //------Observable updatable properties
        private bool _getObjectivesSuccess;
        private bool _declineSuccess;
        private bool _doneSuccess;
        private bool _updateSuccess;
        private bool _acceptSuccess;
        private bool _addSuccess;

        /// <summary>
        /// Kept as a field so CallOnSuccessInitializeObjectives can read the result after
        /// StartTasks returns.
        /// </summary>
        private Task<ObjectiveList> _objectiveListTask;

        /// <summary>
        /// Statuses collected under the single section key ObjectiveStatus.Pending. No objective
        /// needs the status Pending itself to appear in that section.
        /// </summary>
        private readonly List<ObjectiveStatus> _statusPending = new List<ObjectiveStatus>
        {
            ObjectiveStatus.WaitingAchievement,
            ObjectiveStatus.WaitingApproval,
            ObjectiveStatus.ApprovedDelete,
            ObjectiveStatus.ApprovedEdit
        };
        private readonly List<ObjectiveStatus> _statusApproved = new List<ObjectiveStatus> { ObjectiveStatus.Approved };
        private readonly List<ObjectiveStatus> _statusAchieved = new List<ObjectiveStatus> { ObjectiveStatus.Achieved };
        private readonly List<ObjectiveStatus> _statusDeleted = new List<ObjectiveStatus> { ObjectiveStatus.Deleted };
        private readonly List<ObjectiveStatus> _statusNone = new List<ObjectiveStatus> { ObjectiveStatus.None };
        #endregion

        public AccountViewTypeEnum AccountViewTypeEnum => _session.AccountView;
        public User CurrentUserDirectTeam => _session.CurrentUserDirectTeam;

        /// <summary>
        /// Like the other reference-typed properties, this one raises a change only when a new
        /// instance is assigned. List and dictionary equality here is by reference, so changing an
        /// existing collection in place raises nothing.
        /// </summary>
        public ObjectiveList ObjectiveList
        {
            get { return _objectiveList; }
            set
            {
                if (Equals(_objectiveList, value)) return;
                _objectiveList = value;
                RaisePropertyChanged();
            }
        }
        public SortedDictionary<int, List<Entities.Model.Objective.Objective>> Objectives
        {
            get { return _objectives; }
            set
            {
                if (Equals(_objectives, value)) return;
                _objectives = value;
                RaisePropertyChanged();
            }
        }
        public List<Entities.Model.Objective.Objective> ObjectivesTodo
        {
            get { return _objectivesTodo; }
            set
            {
                if (Equals(_objectivesTodo, value)) return;
                _objectivesTodo = value;
                RaisePropertyChanged();
            }
        }
        public List<Entities.Model.Objective.Objective> ObjectivesDone
        {
            get { return _objectivesDone; }
            set
            {
                if (Equals(_objectivesDone, value)) return;
                _objectivesDone = value;
                RaisePropertyChanged();
            }
        }
        public List<Entities.Model.Objective.Objective> ObjectivesDeleted
        {
            get { return _objectivesDeleted; }
            set
            {
                if (Equals(_objectivesDeleted, value)) return;
                _objectivesDeleted = value;
                RaisePropertyChanged();
            }
        }
        public List<Entities.Model.Objective.Objective> ObjectivesPending
        {
            get { return _objectivesPending; }
            set
            {
                if (Equals(_objectivesPending, value)) return;
                _objectivesPending = value;
                RaisePropertyChanged();
            }
        }
        public List<Entities.Model.Objective.Objective> ObjectivesNone
        {
            get { return _objectivesNone; }
            set
            {
                if (Equals(_objectivesNone, value)) return;
                _objectivesNone = value;
                RaisePropertyChanged();
            }
        }
        public Dictionary<ObjectiveStatus, bool> Sections
        {
            get { return _sections; }
            set
            {
                if (Equals(_sections, value)) return;
                _sections = value;
                RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Reading this before the first successful load throws, because _sectionsByYear is still
        /// null. The key order matches the positions UpdateTab accepts.
        /// </summary>
        public List<int> Years => _sectionsByYear.Keys.ToList();
        /// <summary>
        /// Set to true at the end of each load and cleared by Cleanup, so a view can react to the
        /// change from false to true.
        /// </summary>
        public bool GetObjectivesSuccess
        {
            get { return _getObjectivesSuccess; }
            set
            {
                if (_getObjectivesSuccess == value) return;
                _getObjectivesSuccess = value;
                RaisePropertyChanged();
            }
        }
        public bool DeclineSuccess
        {
            get { return _declineSuccess; }
            set
            {
                if (_declineSuccess == value) return;
                _declineSuccess = value;
                RaisePropertyChanged();
            }
        }
        public bool DoneSuccess
        {
            get { return _doneSuccess; }
            set
            {
                if (_doneSuccess == value) return;
                _doneSuccess = value;
                RaisePropertyChanged();
            }
        }
        public bool UpdateSuccess
        {
            get { return _updateSuccess; }
            set
            {
                if (_updateSuccess == value) return;
                _updateSuccess = value;
                RaisePropertyChanged();
            }
        }
        public bool AcceptSuccess
        {
            get { return _acceptSuccess; }
            set
            {
                if (_acceptSuccess == value) return;
                _acceptSuccess = value;
                RaisePropertyChanged();
            }
        }
        public bool AddSuccess
        {
            get { return _addSuccess; }
            set
            {
                if (_addSuccess == value) return;
                _addSuccess = value;
                RaisePropertyChanged();
            }
        }
        public BusinessObjectivesViewModel(ISession session, IObjectiveService objectiveService)
        {
            _session = session;
            _objectiveService = objectiveService;
        }

        protected override async Task StartAsync(CancellationToken ct)
        {
            await InitializeObjectives();
        }

        public void UpdateTab(int position)
        {
            // Turns a tab position into a year by taking the key at that position in
            // _sectionsByYear's enumeration. This is the same sequence Years exposes.
            _currentYear = _sectionsByYear.ElementAt(position).Key;
            Sections = _sectionsByYear[_currentYear];

            var objectivesByYear = Objectives[_currentYear];
            Dictionary<ObjectiveStatus, bool> sectionsByYear;
            _sectionsByYear.TryGetValue(_currentYear, out sectionsByYear);

            // A status list is replaced only when the year has that section. If the year has no
            // such section, the list keeps its contents from the previously shown year. For
            // example, if 2023 has only Pending objectives, ObjectivesTodo still shows the last
            // year that had Approved ones.
            if (sectionsByYear.ContainsKey(ObjectiveStatus.Pending))
            {
                // Keeps the objectives whose status is one of the four statuses in _statusPending.
                // For example, a WaitingApproval objective from 2023 appears here when the tab for
                // 2023 is selected.
                ObjectivesPending = new List<Entities.Model.Objective.Objective>(objectivesByYear
                    .Where(obj => _statusPending.Contains(obj.Status))
                    .ToList());
            }
            if (sectionsByYear.ContainsKey(ObjectiveStatus.Approved))
            {
                ObjectivesTodo = new List<Entities.Model.Objective.Objective>(objectivesByYear
                    .Where(obj => _statusApproved.Contains(obj.Status))
                    .ToList());
            }
            if (sectionsByYear.ContainsKey(ObjectiveStatus.Achieved))
            {
                ObjectivesDone = new List<Entities.Model.Objective.Objective>(objectivesByYear
                    .Where(obj => _statusAchieved.Contains(obj.Status))
                    .ToList());
            }
            if (sectionsByYear.ContainsKey(ObjectiveStatus.Deleted))
            {
                ObjectivesDeleted = new List<Entities.Model.Objective.Objective>(objectivesByYear
                    .Where(obj => _statusDeleted.Contains(obj.Status))
                    .ToList());
            }
            if (sectionsByYear.ContainsKey(ObjectiveStatus.None))
            {
                ObjectivesNone = new List<Entities.Model.Objective.Objective>(objectivesByYear.Where(obj => _statusNone.Contains(obj.Status)).ToList());
            }
        }

        /// <summary>
        /// Flips the flag for a status in the current year's sections, in place. The status must
        /// already be a key there, or the indexer throws. Because Sections refers to the same
        /// dictionary, it shows the change, but no property change is raised.
        /// </summary>
        public void UpdateSection(ObjectiveStatus status)
        {
            Dictionary<ObjectiveStatus, bool> tmpSectionsByYear;
            var sectionsFounded = _sectionsByYear.TryGetValue(_currentYear, out tmpSectionsByYear);
            if (sectionsFounded && tmpSectionsByYear != null)
            {
                tmpSectionsByYear[status] = !tmpSectionsByYear[status];
            }
        }

        /// <summary>
        /// Chooses the endpoint by account view: MyAccount reads the user's own objectives, and
        /// every other view reads them by user id.
        /// </summary>
        private async Task InitializeObjectives()
        {
            IList<Task> taskList = new List<Task>();
            if (_session.AccountView == AccountViewTypeEnum.MyAccount)
            {
                _objectiveListTask = _objectiveService.GetBusinessObjectives();
            }
            else
            {
                _objectiveListTask = _objectiveService.GetBusinessObjectivesByUserId();
            }
            taskList.Add(_objectiveListTask);

            await StartTasks(taskList);
            CallOnSuccessInitializeObjectives();
        }

        private void CallOnSuccessInitializeObjectives()
        {
            // ManageApiResponses receives the finished response and the success callback. Only
            // OnSuccess is supplied, so no error handler is given here.
            ManageApiResponses(_objectiveListTask.Result, new CallbackManager<ObjectiveList>
            {
                OnSuccess = OnSuccessGetObjectiveList
            });
        }

        private void OnSuccessGetObjectiveList(ObjectiveList objectiveList)
        {
            // Both collections are replaced rather than cleared. Each reload therefore discards
            // the section flags toggled through UpdateSection.
            Objectives = new SortedDictionary<int, List<Entities.Model.Objective.Objective>>(new DescendingComparer<int>());
            _sectionsByYear = new Dictionary<int, Dictionary<ObjectiveStatus, bool>>();
            //filling the dictionary with the objectives by year
            foreach (Entities.Model.Objective.Objective objective in objectiveList.Result)
            {
                // Only the creation year decides the group. The due date and status play no part
                // in it.
                int year = objective.CreationDate.Year;
                if (!Objectives.ContainsKey(year))
                {
                    Objectives.Add(year, new List<Entities.Model.Objective.Objective>());
                    // A section dictionary is created alongside each year list. InsertSection
                    // relies on this, since its TryGetValue lookup always finds the year.
                    _sectionsByYear.Add(year, new Dictionary<ObjectiveStatus, bool>());
                }
                Objectives[year].Add(objective);
            }

            //filling the dictionary whith the categories by year
            foreach (int year in Objectives.Keys)
            {
                List<Entities.Model.Objective.Objective> objectivesByYear = Objectives[year];

                // Sections are inserted in a fixed order: Pending, Approved, Achieved, Deleted,
                // None. Only groups that have matching objectives get a key.
                InsertSection(year, objectivesByYear, ObjectiveStatus.Pending);
                InsertSection(year, objectivesByYear, ObjectiveStatus.Approved);
                InsertSection(year, objectivesByYear, ObjectiveStatus.Achieved);
                InsertSection(year, objectivesByYear, ObjectiveStatus.Deleted);
                InsertSection(year, objectivesByYear, ObjectiveStatus.None);
            }

            // With an empty result, UpdateTab is skipped, so the status lists and Sections keep
            // their earlier values. GetObjectivesSuccess still becomes true.
            if (_sectionsByYear.Count > 0)
            {
                // Position 0 selects the first key in _sectionsByYear's order and fills the lists
                // for that year.
                UpdateTab(0);
            }
            GetObjectivesSuccess = true;
        }

        /// <summary>
        /// adding a section if there are some items with this status for the year
        /// </summary>
        private void InsertSection(int year, List<Entities.Model.Objective.Objective> objectives, ObjectiveStatus status)
        {
            // Maps a section key to the group of statuses it covers. Pending covers four statuses,
            // and each other key covers only itself.
            List<ObjectiveStatus> objectiveStatus = null;
            switch (status)
            {
                case ObjectiveStatus.Pending:
                    objectiveStatus = _statusPending;
                    break;
                case ObjectiveStatus.Approved:
                    objectiveStatus = _statusApproved;
                    break;
                case ObjectiveStatus.Achieved:
                    objectiveStatus = _statusAchieved;
                    break;
                case ObjectiveStatus.Deleted:
                    objectiveStatus = _statusDeleted;
                    break;
                case ObjectiveStatus.None:
                    objectiveStatus = _statusNone;
                    break;
            }
            if (objectives.Any(o => objectiveStatus.Contains(o.Status)))
            {
                Dictionary<ObjectiveStatus, bool> item;
                _sectionsByYear.TryGetValue(year, out item);
                // A new section starts with its flag false, except the None section, which starts
                // true. The Add call would throw if the same status were inserted twice for one
                // year.
                item.Add(status, status == ObjectiveStatus.None ? true : false);
            }
        }

        /// <summary>
        /// Success runs AcceptOnSuccess, which reloads every objective before setting
        /// AcceptSuccess, so an observer sees the updated lists when the flag turns true.
        /// </summary>
        public async Task Accept(long objectiveId)
        {
            AcceptSuccess = false;
                await CallApi(new CallbackManager<Model> {
                ApiCall = async () => await _objectiveService.Accept(objectiveId),
                OnSuccess = AcceptOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }
        private async void AcceptOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            AcceptSuccess = true;
        }

        public async Task Decline(long objectiveId, string reason)
        {
            DeclineSuccess = false;
            ActionObjectiveRequest objectiveRequest = new ActionObjectiveRequest
            {
                ObjectiveId = objectiveId,
                Content = reason
            };
            await CallApi(new CallbackManager<Model> {
                ApiCall = async () => await _objectiveService.Decline(objectiveRequest),
                OnSuccess = DeclineOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }
        private async void DeclineOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            DeclineSuccess = true;
        }

        public async Task Update(long objectiveId, byte categoryId, DateTime dueDate, string description, string title)
        {
            UpdateSuccess = false;
            // UserId is fixed at 1 in the request. The endpoint depends only on the account view.
            DevelopmentObjectiveRequest objectiveRequest = new DevelopmentObjectiveRequest
            {
                CategoryId = categoryId,
                DateDue = dueDate,
                Description = description,
                Title = title,
                UserId = 1,
                ObjectiveId = objectiveId
            };
            Func<Task<Model>> apiCall = null;
            switch (_session.AccountView)
            {
                // Each account view has its own PUT call. Any view not listed here uses the same
                // call as MyAccount.
                case AccountViewTypeEnum.MyAccount:
                    apiCall = async () => await _objectiveService.PutTM(objectiveRequest);
                    break;
                case AccountViewTypeEnum.DirectTeam:
                    apiCall = async () => await _objectiveService.PutCM(objectiveRequest);
                    break;
                case AccountViewTypeEnum.AssignmentTeam:
                    apiCall = async () => await _objectiveService.PutAM(objectiveRequest);
                    break;
                default:
                    apiCall = async () => await _objectiveService.PutTM(objectiveRequest);
                    break;
            }
            await CallApi(new CallbackManager<Model> {
                ApiCall = apiCall,
                OnSuccess = UpdateOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }
        private async void UpdateOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            UpdateSuccess = true;
        }

        public async Task Done(long objectiveId, string reason)
        {
            DoneSuccess = false;
            ActionObjectiveRequest objectiveRequest = new ActionObjectiveRequest
            {
                ObjectiveId = objectiveId,
                Content = reason
            };
            await CallApi(new CallbackManager<Model> {
                ApiCall = async () => await DoneObjective(objectiveRequest),
                OnSuccess = DoneOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }
        private async void DoneOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            DoneSuccess = true;
        }
        /// <summary>
        /// Called inside the ApiCall lambda, so the account view is checked when the request runs,
        /// not when Done is called. The DirectTeam view uses Achieve, and every other view uses
        /// Done.
        /// </summary>
        private async Task<Model> DoneObjective(ActionObjectiveRequest objectiveRequest)
        {
            if (AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
            {
                return await _objectiveService.Achieve(objectiveRequest);
            }
            return await _objectiveService.Done(objectiveRequest);
        }

        public async Task Add(byte categoryId, DateTime dueDate, string description, string title)
        {
            AddSuccess = false;
            DevelopmentObjectiveRequest objectiveRequest = new DevelopmentObjectiveRequest
            {
                CategoryId = categoryId,
                DateDue = dueDate,
                Description = description,
                Title = title,
                UserId = AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam ? CurrentUserDirectTeam.Id : 1,
                ObjectiveId = 1
            };
            await CallApi(new CallbackManager<Model> {
                ApiCall = async () =>
                {
                    // The same DirectTeam check picks the POST endpoint that matches the UserId
                    // chosen above.
                    if (AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
                    {
                        return await _objectiveService.PostDevelopmentCM(objectiveRequest);
                    }
                    return await _objectiveService.PostDevelopment(objectiveRequest);
                },
                OnSuccess = AddOnSuccess,
                OnError = obj => OnErrorBase(obj)
            });
        }
        private async void AddOnSuccess(Model model)
        {
            OnSuccessBase(model);
            await ReloadObjective();
            AddSuccess = true;
        }

        /// <summary>
        /// Reloads by repeating the full initial load, so the service is queried again and the year
        /// and section data are rebuilt.
        /// </summary>
        private async Task ReloadObjective()
        {
            await InitializeObjectives();
        }

        public void ClickObjective(long id)
        {
            // Records the id on the shared session, where other code can read it.
            _session.IdObjectiveClicked = id;
        }

        public override void Cleanup()
        {
            base.Cleanup();
            // Clearing the flag here means the next successful load raises a change from false to
            // true again.
            GetObjectivesSuccess = false;
        }
    }
}
