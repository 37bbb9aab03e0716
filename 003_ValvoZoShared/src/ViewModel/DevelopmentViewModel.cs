/*
 * Loads a user's objectives, assessments and check-ins from three services and groups each set
 * into a sorted dictionary of lists for a tabbed development screen. StartAsync runs the three
 * loaders in turn, and each loader picks its service call from the session's account view, passes
 * it through CallApi and, on success, rebuilds a flat list plus the grouped dictionary. The public
 * actions send one request each through CallApi; on success they report through OnSuccessBase,
 * reload the data they changed, then signal the tab through TabsDevelopmentSuccess. UpdateSection
 * opens or closes one group of the current tab by refilling it from the flat list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Development;
using ValvoZo.Shared.Entities.Enum.Tabs;
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Request.CheckIn;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.Utils.Comparers;
using ValvoZo.Shared.Utils.Helpers;
using Plugin.DeviceInfo;

namespace ValvoZo.Shared.ViewModel
{
    public class DevelopmentViewModel : BaseViewModel
    {
        private readonly ISession _session;
        private readonly IObjectiveService _objectiveService;
        private readonly IAssessmentService _assessmentService;
        private readonly ICheckInService _checkInService;

        /// <summary>
        /// These pass-throughs read the shared session on every get and raise no change event from
        /// this class, so views only see new values when another property change makes them read
        /// again.
        /// </summary>
        public AccountViewTypeEnum AccountViewTypeEnum => _session.AccountView;
        public Entities.Model.User.User CurrentUser => _session.CurrentUser;
        public Entities.Model.User.User CurrentUserDirectTeam => _session.CurrentUserDirectTeam;

        private DevelopmentEnum _developmentEnum;

        public DevelopmentEnum DevelopmentEnum
        {
            get => _developmentEnum;
            set
            {
                if (_developmentEnum == value)
                    return;
                _developmentEnum = value;
                RaisePropertyChanged();
            }
        }
        

        /// <summary>
        /// Used as a one-shot signal: ActionSuccess sets it to a tab and straight back to NONE, so
        /// listeners see two change events per successful action.
        /// </summary>
        private TabsDevelopmentEnum _tabsDevelopmentSuccess;

        public TabsDevelopmentEnum TabsDevelopmentSuccess
        {
            get => _tabsDevelopmentSuccess;
            set
            {
                if (_tabsDevelopmentSuccess == value)
                    return;
                _tabsDevelopmentSuccess = value;
                RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Every _all* list keeps the full result of the last load, while the grouped dictionaries
        /// hold only what is currently shown; UpdateSection refills groups from these lists, so
        /// they must stay in step with the last load.
        /// </summary>
        private List<Entities.Model.Objective.Objective> _allObjectives;
        private SortedDictionary<ObjectiveStatus, List<Entities.Model.Objective.Objective>> _objectives;
        public SortedDictionary<ObjectiveStatus, List<Entities.Model.Objective.Objective>> Objectives
        {
            get => _objectives;
            set
            {
                if (Equals(_objectives, value))
                    return;
                _objectives = value;
                RaisePropertyChanged();
            }
        }

        private CategoryList _categoryList;

        public CategoryList CategoryList
        {
            get => _categoryList;
            set
            {
                if (Equals(_categoryList, value))
                    return;
                _categoryList = value;
                RaisePropertyChanged();
            }
        }
        
        /// <summary>
        /// Read from the session only; nothing in this class changes it or announces a change.
        /// </summary>
        public int DevelopmentPercent => _session.DevelopmentPercentage;

        private int _nbObjectivesPending;

        /// <summary>
        /// Counts every pending objective from the last load, even though the Pending group itself
        /// shows just one of them until it is opened.
        /// </summary>
        public int NbObjectivesPending
        {
            get => _nbObjectivesPending;
            private set
            {
                if (_nbObjectivesPending == value)
                    return;
                _nbObjectivesPending = value;
                RaisePropertyChanged();
            }
        }
        
        private List<AssessmentUser> _allValues;
        private SortedDictionary<int, List<AssessmentUser>> _values;

        public SortedDictionary<int, List<AssessmentUser>> Values
        {
            get => _values;
            set
            {
                if (Equals(_values, value))
                    return;
                _values = value;
                RaisePropertyChanged();
            }
        }
        
        private List<AssessmentOption> _valuesOptions;

        public List<AssessmentOption> ValuesOptions
        {
            get => _valuesOptions;
            set
            {
                if (Equals(_valuesOptions, value))
                    return;
                _valuesOptions = value;
                RaisePropertyChanged();
            }
        }
        
        private bool _valueButton;

        public bool ValueButton
        {
            get => _valueButton;
            set
            {
                if (_valueButton == value)
                    return;
                _valueButton = value;
                RaisePropertyChanged();
            }
        }
        
        private List<CheckIn> _allChecksIn;
        private SortedDictionary<CheckInStatusEnum, List<CheckIn>> _checksIn;

        public SortedDictionary<CheckInStatusEnum, List<CheckIn>> ChecksIn
        {
            get => _checksIn;
            set
            {
                if (Equals(_checksIn, value))
                    return;
                _checksIn = value;
                RaisePropertyChanged();
            }
        }
        
        private bool _checkInButton;

        public bool CheckInButton
        {
            get => _checkInButton;
            set
            {
                if (_checkInButton == value)
                    return;
                _checkInButton = value;
                RaisePropertyChanged();
            }
        }
    
        public DevelopmentViewModel(ISession session, IObjectiveService objectiveService, IAssessmentService assessmentService, ICheckInService checkInService)
        {
            _session = session;
            _objectiveService = objectiveService;
            _assessmentService = assessmentService;
            _checkInService = checkInService;
        }

        /// <summary>
        /// The three loads run one after the other, so check-ins only start after objectives,
        /// categories, assessments and, in the direct-team view, value options have arrived; the
        /// selected tab is set to Objectives first.
        /// </summary>
        protected override async Task StartAsync(System.Threading.CancellationToken ct)
        {
            DevelopmentEnum = DevelopmentEnum.Objectives;
            await InitializeObjectives();
            await InitializeAssessments();
            await InitializeChecksIn();
        }
        
        #region Initialize

        private async Task InitializeChecksIn()
        {
            Task<CheckInList> checkInTask = null;
            // The service call starts as soon as the task is assigned, before CallApi and its
            // BeforeApiCall run. Any view but the direct team loads the own account, as Update
            // falls back to the own-account call.
            if(_session.AccountView != AccountViewTypeEnum.DirectTeam)
                checkInTask = _checkInService.List();
            else
                checkInTask = _checkInService.ListByUser();
            
            await CallApi(new CallbackManager<CheckInList>
            {
                ApiCall = async () => { return await checkInTask; },
                BeforeApiCall = () => { },
                OnSuccess = OnSuccessGetChecksIn,
                OnError = OnErrorBase,
                AfterApiCall = () => { }
            });
        }
        
        /// <summary>
        /// Builds the check-in groups; keys follow the order given by CheckInStatusComparer, and
        /// each list keeps the order the service returned.
        /// </summary>
        private void OnSuccessGetChecksIn(CheckInList checkInList)
        {
            _allChecksIn = checkInList.Result;
            // The change event fires on this assignment, while the dictionary is still empty; the
            // loop below then fills it in place.
            ChecksIn = new SortedDictionary<CheckInStatusEnum, List<CheckIn>>(new CheckInStatusComparer());
            foreach (var checkIn in _allChecksIn)
            {
                if (!ChecksIn.ContainsKey(checkIn.Status))
                {
                    ChecksIn.Add(checkIn.Status, new List<CheckIn>());
                }
                ChecksIn.TryGetValue(checkIn.Status, out var checkInsGroupedByStatus);
                checkInsGroupedByStatus.Add(checkIn);
            }

            // Example: in MyAccount with check-ins only in non-WAITING statuses the button shows;
            // one WAITING check-in, or any other account view, hides it.
            CheckInButton = AccountViewTypeEnum == AccountViewTypeEnum.MyAccount &&
                            !ChecksIn.ContainsKey(CheckInStatusEnum.WAITING);
        }
        
        private async Task InitializeAssessments()
        {
            // As with check-ins, the chosen request starts on this assignment, before CallApi
            // runs.
            Task<AssessmentList> assessmentsTask = null;
            if(_session.AccountView != AccountViewTypeEnum.DirectTeam)
                assessmentsTask = _assessmentService.ListByUser();
            else
                assessmentsTask = _assessmentService.ListByUserId();
            
            await CallApi(new CallbackManager<AssessmentList>
            {
                ApiCall = async () => { return await assessmentsTask; },
                BeforeApiCall = () => { },
                OnSuccess = OnSuccessGetAssessments,
                OnError = OnErrorBase,
                AfterApiCall = () => { }
            });
            
            // Value options are loaded only for the direct-team view and outside CallApi, so a
            // failure here is thrown to the caller rather than passed to OnErrorBase.
            if (_session.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                ValuesOptions = (await _assessmentService.GetValuesOptions()).Result;
            }
        }
        
        /// <summary>
        /// Drops deleted assessments, casts the rest to AssessmentUser, which throws if an element
        /// is of another type, and groups them by the year of their period start.
        /// </summary>
        private void OnSuccessGetAssessments(AssessmentList assessments)
        {
            _allValues = assessments.Result.Where(v => v.Status != AssessmentStatusEnum.ASSESS_STA_DELETED).Cast<AssessmentUser>().ToList();
            // Year keys are ordered by DescendingComparer<int>, and ElementAt in UpdateSection
            // indexes groups in this same order.
            Values = new SortedDictionary<int, List<AssessmentUser>> (new DescendingComparer<int>());
            foreach (var c in _allValues)
            {
                var year = c.Period.StartDate.Year;

                if (!Values.ContainsKey(year))
                    Values.Add(year, new List<AssessmentUser>());

                Values[year].Add(c);
            }

            // Replaces each year's list with a copy sorted by AssessDate, newest first; only
            // values change, not keys, so indexing by position while reassigning is allowed.
            // Example: a year holding assessments dated March then June ends up June, March.
            for (var i = 0; i < Values.Count; i++)
            {
                Values[Values.ElementAt(i).Key] = Values[Values.ElementAt(i).Key].OrderByDescending(a => a.AssessDate).ToList();
            }
            // Whether the button shows comes from the server's ShowAssessValue flag, not from the
            // data grouped above.
            ValueButton = assessments.ShowAssessValue;
        }
        
        private async Task InitializeObjectives()
        {
            Task<ObjectiveList> objectiveList = null;
            // In the direct-team view CurrentUserDirectTeam is read here, so it must be set before
            // this runs.
            if(_session.AccountView != AccountViewTypeEnum.DirectTeam)
                objectiveList = _objectiveService.Get();
            else
                objectiveList = _objectiveService.GetByUserId(_session.CurrentUserDirectTeam.Id);
            
            await CallApi(new CallbackManager<ObjectiveList>
            {    
                ApiCall = async () => { return await objectiveList; },
                BeforeApiCall = () => { },
                OnSuccess = OnSuccessGetObjectiveList,
                OnError = OnErrorBase,
                AfterApiCall = () => { }
            });

            // Categories are fetched on every objective load, outside CallApi, so its error
            // handling does not cover this call.
            CategoryList = await _objectiveService.GetCategories();
        }

        /// <summary>
        /// Skips objectives whose status is None and groups the rest by ObjectiveHelper.MapStatus,
        /// with keys ordered by ObjectiveStatusComparer.
        /// </summary>
        private void OnSuccessGetObjectiveList(ObjectiveList objectiveList)
        {
            _allObjectives = objectiveList.Result.Where(o => o.Status != ObjectiveStatus.None).ToList();
            Objectives = new SortedDictionary<ObjectiveStatus, List<Entities.Model.Objective.Objective>>(new ObjectiveStatusComparer());
            foreach (Entities.Model.Objective.Objective c in _allObjectives)
            {
                ObjectiveStatus status = ObjectiveHelper.MapStatus(c.Status);
                if (!Objectives.ContainsKey(status))
                {
                    Objectives.Add(status, new List<Entities.Model.Objective.Objective>());
                }

                Objectives.TryGetValue(status, out var objectivesWithStatus);
                // The Pending group receives only its first objective, so it starts closed with
                // one item shown; every other group gets all its objectives. Example: three
                // pending objectives give a Pending list of one, while NbObjectivesPending is 3.
                if((status == ObjectiveStatus.Pending && objectivesWithStatus.Count() == 0) || status != ObjectiveStatus.Pending)
                    objectivesWithStatus.Add(c);
            }
            NbObjectivesPending = _allObjectives.Count(o => ObjectiveHelper.MapStatus(o.Status) == ObjectiveStatus.Pending);
        }
        #endregion

        /// <summary>
        /// Order matters: the base success handling runs first, then assessments are reloaded, and
        /// only then is the VALUES tab signalled, so listeners see fresh data.
        /// </summary>
        private async Task ActionValueSuccess(Entities.Model.Model model)
        {
            OnSuccessBase(model);
            await InitializeAssessments();
            ActionSuccess(TabsDevelopmentEnum.VALUES);
        }
        #region Action
        
        /// <summary>
        /// The receiver is always the session's direct-team user, so adding a value applies to the
        /// direct-team view.
        /// </summary>
        public async Task AddValue(short? value, string content, List<AssessementOptionRequest> options)
        {
            AssessmentUserRequest assessmentUserRequest = new AssessmentUserRequest()
            {
                ReceiverId = _session.DirectTeamUserId,
                Content = content,
                Elements = new AssessmentUserElementsRequest()
                {
                    Value = value,
                    Options = options
                }
            };
            
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _assessmentService.PostToUser(assessmentUserRequest); },
                OnSuccess = async obj => await ActionValueSuccess(obj),
                OnError = OnErrorBase,
            });
        }
        
        /// <summary>
        /// Same request as AddValue plus the Id of the assessment being edited; on success the
        /// assessments are reloaded the same way.
        /// </summary>
        public async Task EditValue(long idValue, short? value, string content, List<AssessementOptionRequest> options)
        {
            AssessmentUserRequest assessmentUserRequest = new AssessmentUserRequest()
            {
                Id = idValue,
                ReceiverId = _session.DirectTeamUserId,
                Content = content,
                Elements = new AssessmentUserElementsRequest()
                {
                    Value = value,
                    Options = options
                }
            };
            
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _assessmentService.EditToUser(assessmentUserRequest); },
                OnSuccess = async obj => await ActionValueSuccess(obj),
                OnError = OnErrorBase,
            });
        }
        
        public async Task PublishValue(long idValue)
        {
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _assessmentService.PublishValue(idValue); },
                OnSuccess = async obj => await ActionValueSuccess(obj),
                OnError = OnErrorBase,
            });
        }
        
        /// <summary>
        /// Same sequence as ActionValueSuccess: base success handling, reload objectives and
        /// categories, then signal the OBJECTIVES tab.
        /// </summary>
        private async Task ActionObjectiveSuccess(Entities.Model.Model model)
        {
            OnSuccessBase(model);
            await InitializeObjectives();
            ActionSuccess(TabsDevelopmentEnum.OBJECTIVES);
        }
        public async Task Accept(long objectiveId)
        {
            
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _objectiveService.Accept(objectiveId); },
                OnSuccess = async obj => await ActionObjectiveSuccess(obj),
                OnError = OnErrorBase
            });
        }

        public async Task Decline(long objectiveId, string reason)
        {
            ActionObjectiveRequest objectiveRequest = new ActionObjectiveRequest
            {
                ObjectiveId = objectiveId,
                Content = reason
            };
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _objectiveService.Decline(objectiveRequest); },
                OnSuccess = async obj => await ActionObjectiveSuccess(obj),
                OnError = OnErrorBase
            });
        }

        /// <summary>
        /// The service call is wrapped in a Func, so unlike the loaders the request only starts
        /// when CallApi invokes it.
        /// </summary>
        public async Task Update(long objectiveId, byte categoryId, System.DateTime dueDate, string description, string title)
        {
            DevelopmentObjectiveRequest objectiveRequest = new DevelopmentObjectiveRequest
            {
                CategoryId = categoryId,
                DateDue = dueDate,
                Description = description,
                Title = title,
                UserId = decimal.One,
                ObjectiveId = objectiveId,
            };

            System.Func<Task<Entities.Model.Model>> task;
            // The account view picks the endpoint: MyAccount uses PutTM, DirectTeam PutCM,
            // AssignmentTeam PutAM, and any other view PutTM.
            switch (_session.AccountView)
            {
                case AccountViewTypeEnum.MyAccount:
                    task = async () => { return await _objectiveService.PutTM(objectiveRequest); };
                    break;
                case AccountViewTypeEnum.DirectTeam:
                    task = async () => { return await _objectiveService.PutCM(objectiveRequest); };
                    break;
                case AccountViewTypeEnum.AssignmentTeam:
                    task = async () => { return await _objectiveService.PutAM(objectiveRequest); };
                    break;
                default:
                    task = async () => { return await _objectiveService.PutTM(objectiveRequest); };
                    break;
            }

            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = task,
                OnSuccess = async obj => await ActionObjectiveSuccess(obj),
                OnError = OnErrorBase
            });
        }

        /// <summary>
        /// DoneObjective is called from inside the ApiCall, so the account view is read when
        /// CallApi runs the request, not when Done is entered.
        /// </summary>
        public async Task Done(long objectiveId, string reason)
        {
            ActionObjectiveRequest objectiveRequest = new ActionObjectiveRequest
            {
                ObjectiveId = objectiveId,
                Content = reason
            };
            
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await DoneObjective(objectiveRequest); },
                OnSuccess = async obj => await ActionObjectiveSuccess(obj),
                OnError = OnErrorBase
            });
        }
        
        /// <summary>
        /// In the direct-team view the objective is created for that team member with
        /// PostDevelopmentCM; in every other view PostDevelopment is used.
        /// </summary>
        public async Task Add(byte categoryId, System.DateTime dueDate, string description, string title)
        {
            DevelopmentObjectiveRequest objectiveRequest = new DevelopmentObjectiveRequest
            {
                CategoryId = categoryId,
                DateDue = dueDate,
                Description = description,
                Title = title,
                UserId = AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam ? CurrentUserDirectTeam.Id : decimal.One,
                ObjectiveId = 1
            };

            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam ? await _objectiveService.PostDevelopmentCM(objectiveRequest) : await _objectiveService.PostDevelopment(objectiveRequest); },
                OnSuccess = async obj => await ActionObjectiveSuccess(obj),
                OnError = OnErrorBase
            });
        }

        /// <summary>
        /// A direct-team manager achieves the objective with Achieve; any other view marks it with
        /// Done. Both use the same id and reason request.
        /// </summary>
        private async Task<Entities.Model.Model> DoneObjective(ActionObjectiveRequest objectiveRequest)
        {
            if (AccountViewTypeEnum == AccountViewTypeEnum.DirectTeam)
                return await _objectiveService.Achieve(objectiveRequest);
            return await _objectiveService.Done(objectiveRequest);
        }
        
        /// <summary>
        /// Same pattern as the other success handlers, ending with the CHECKIN tab signal after
        /// check-ins are reloaded.
        /// </summary>
        private async Task ActionCheckInSuccess(Entities.Model.Model model)
        {
            OnSuccessBase(model);
            await InitializeChecksIn();
            ActionSuccess(TabsDevelopmentEnum.CHECKIN);
        }
        public async Task RequestCheckIn(string message)
        {
            var checkInRequest = new CheckInRequest
            {
                Message = message
            };

            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => await _checkInService.SendCheckInRequest(checkInRequest),
                OnSuccess = async (obj) => await ActionCheckInSuccess(obj),
                OnError = OnErrorBase
            });
        }
        
        #endregion
        /// <summary>
        /// id is a position in the sorted key order of the current tab's dictionary, not a status
        /// or year; ElementAt throws if it is out of range. Groups are lists held inside the
        /// dictionary, so changes are made in place on them.
        /// </summary>
        public void UpdateSection(int id)
        {
            switch (DevelopmentEnum)
            {
                case DevelopmentEnum.Objectives:
                    var oElement = Objectives.ElementAt(id);
                    // Pending toggles between one shown item and all pending items. Example with
                    // three pending objectives: one shown, call gives three, call again gives the
                    // first one back.
                    if (oElement.Key == ObjectiveStatus.Pending)
                    {
                        if (oElement.Value.Count() == 1)
                        {
                            oElement.Value.Clear();
                            oElement.Value.AddRange(_allObjectives.Where(c => ObjectiveHelper.MapStatus(c.Status) == oElement.Key).ToList());
                        }
                        else
                        {
                            oElement.Value.Clear();
                            oElement.Value.Add(_allObjectives.First(c => ObjectiveHelper.MapStatus(c.Status) == oElement.Key));
                        }
                    }
                    else
                    {
                        // On iOS other statuses toggle between empty and full; on Android both
                        // branches refill the list with the same objectives; on any other platform
                        // nothing changes.
                        if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS)
                        {
                            if (oElement.Value.Count() == 0)
                            {
                                oElement.Value.AddRange(_allObjectives.Where(c => c.Status == oElement.Key).ToList());
                            }
                            else
                            {
                                oElement.Value.Clear();
                            }
                        } else if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
                        {
                            if (oElement.Value.Count() == 0)
                            {
                                oElement.Value.Clear();
                                oElement.Value.AddRange(_allObjectives.Where(c => c.Status == oElement.Key).ToList());
                            }
                            else
                            {
                                oElement.Value.Clear();
                                oElement.Value.AddRange(_allObjectives.Where(c => c.Status == oElement.Key).ToList());
                            }
                        }
                     }
                    break;
                case DevelopmentEnum.Values:
                    var vElement = Values.ElementAt(id);
                    // Each call toggles a year group: a filled year is emptied, and an empty one
                    // is refilled from _allValues sorted newest AssessDate first, matching the
                    // order set at load time.
                    if (vElement.Value.Count() == 0)
                    {
                        vElement.Value.AddRange(_allValues.Where(a => a.Period.StartDate.Year == vElement.Key).OrderByDescending(a => a.AssessDate).ToList());
                    }
                    else
                    {
                        vElement.Value.Clear();
                    }
                    break;
                case DevelopmentEnum.Checkin:
                    var cElement = ChecksIn.ElementAt(id);
                    // Check-in groups toggle the same way, refilled in the order of _allChecksIn.
                    if (cElement.Value.Count() == 0)
                    {
                        cElement.Value.AddRange(_allChecksIn.Where(c => c.Status == cElement.Key).ToList());
                    }
                    else
                    {
                        cElement.Value.Clear();
                    }
                    break;
            }
        }
        
        /// <summary>
        /// Only stores the id on the shared session; this class never reads it back.
        /// </summary>
        public void ClickObjective(long id)
        {
            _session.IdObjectiveClicked = id;
        }
        
        /// <summary>
        /// The second assignment resets the signal so the next success on the same tab changes the
        /// value again and raises its event once more.
        /// </summary>
        private void ActionSuccess(TabsDevelopmentEnum tabsDevelopmentEnum)
        {
            TabsDevelopmentSuccess = tabsDevelopmentEnum;
            TabsDevelopmentSuccess = TabsDevelopmentEnum.NONE;
        }
    }
}
