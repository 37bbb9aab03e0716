/*
 * Loads and shows account data for either the signed-in user or a chosen direct-team member, and
 * sends check-in and target-role actions. StartAsync uses the session's AccountView and
 * DirectTeamUserId to pick which three service calls to start: development analytics, feedback
 * analytics and the user. Initialize then hands the results to a chain of callbacks. Development
 * is handled first, feedback only if development succeeded, and the user only if feedback
 * succeeded. Each action method goes through CallApi and, on success, reloads CurrentUser or
 * CurrentUserDirectTeam so bound views refresh.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Analytics;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Request.CheckIn;
using ValvoZo.Shared.Entities.Request.TargetRole;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel
{
	public class MyAccountViewModel : BaseViewModel
	{
        readonly IUserService          _userService;
        readonly IAnalyticsService     _analyticsService;
        readonly ICheckInService       _checkInService;
        readonly ITargetRoleService    _targetRoleService;
        readonly ISession              _session;
		

		/// <summary>
		/// Filled only while AccountView is MyAccount. The setter raises a change only when Equals
		/// reports a different value.
		/// </summary>
		private User _currentUser;
		public User CurrentUser
		{
			get { return _currentUser; }
			set
			{
				if (Equals(_currentUser, value)) return;

				_currentUser = value;
				RaisePropertyChanged("CurrentUser");
			}
		}

        /// <summary>
        /// Used instead of CurrentUser when AccountView is DirectTeam, so the view shows the other
        /// person's data.
        /// </summary>
        private User _currentUserDirectTeam;
        public User CurrentUserDirectTeam
        {
            get { return _currentUserDirectTeam; }
            set
            {
                if (Equals(_currentUserDirectTeam, value)) return;

                _currentUserDirectTeam = value;
                RaisePropertyChanged("CurrentUserDirectTeam");
            }
        }
		/// <summary>
		/// Read from the session on every access and never raised as changed, so bindings only see
		/// a new role when another property refresh makes them read it again.
		/// </summary>
		public UserTypeEnum AppRole => _session.CurrentUser.AppRole;

	    public AccountViewTypeEnum AccountViewTypeEnum => _session.AccountView;


        /// <summary>
        /// The started tasks are kept in fields because the success callbacks run later and read
        /// each task's Result in turn.
        /// </summary>
        private Task<AnalyticsDevelopment> _analyticsDevelopmentTask;
	    private Task<AnalyticsFeedback> _analyticsFeedbackTask;
	    private Task<User> _getUserTask;

        private AnalyticsDevelopment _analyticsDevelopment;
        public AnalyticsDevelopment AnalyticsDevelopment
        {
            get { return _analyticsDevelopment; }
            set
            {
                if (Equals(_analyticsDevelopment, value)) return;

                _analyticsDevelopment = value;
                RaisePropertyChanged("AnalyticsDevelopment");
            }
        }

        private AnalyticsFeedback _analyticsFeedback;
        public AnalyticsFeedback AnalyticsFeedback
        {
            get { return _analyticsFeedback; }
            set
            {
                if (Equals(_analyticsFeedback, value)) return;

                _analyticsFeedback = value;
                RaisePropertyChanged("AnalyticsFeedback");
            }
        }

        /// <summary>
        /// Mirrors the rounded percentage that OnSuccesGetAnalyticsDevelopment also writes to the
        /// session.
        /// </summary>
        private int _developmentPercent;
        public int DevelopmentPercent
        {
            get { return _developmentPercent; }
            set
            {
                if (_developmentPercent == value) return;

                _developmentPercent = value;
                RaisePropertyChanged("DevelopmentPercent");
            }
        }
       
        public MyAccountViewModel(IUserService userService, ISession session, IAnalyticsService analyticsService, ICheckInService checkInService, ITargetRoleService targetRoleService)
        {
            _session          = session;
            _userService      = userService;
            _analyticsService = analyticsService;
            _checkInService   = checkInService;
            _targetRoleService= targetRoleService;
        }

	    /// <summary>
	    /// DirectTeam with a nonzero DirectTeamUserId loads that member, and MyAccount loads the
	    /// signed-in user. DirectTeam with id 0, or any other view, starts no calls and leaves
	    /// every property unchanged.
	    /// </summary>
	    protected override async Task StartAsync(CancellationToken ct)
	    {
            if (_session.DirectTeamUserId != 0 && _session.AccountView == AccountViewTypeEnum.DirectTeam)
            {
                await PrepareTasksCM();
            }
            else if (_session.AccountView == AccountViewTypeEnum.MyAccount)
            {
                await PrepareTasksTM();
            }
        }

        /// <summary>
        /// CallInSuccessInitialize runs only after StartTasks returns, because it reads Result from
        /// the stored task fields.
        /// </summary>
        async Task Initialize(IList<Task> tasks)
        {
            await StartTasks(tasks);
            CallInSuccessInitialize();
        }

		async Task PrepareTasksTM()
		{
            _getUserTask                  = _userService.Get();
            _analyticsDevelopmentTask     = _analyticsService.GetMyAnalyticsDevelopment();
            _analyticsFeedbackTask        = _analyticsService.GetMyAnalyticsFeedback();
           
            IList<Task> tasks = new List<Task>
            {
                _analyticsDevelopmentTask,
                _analyticsFeedbackTask,
                _getUserTask
            };
            await Initialize(tasks);
        }

        async Task PrepareTasksCM()
        {
            // GetUser takes an int, so the id is cast here, while the analytics calls take
            // DirectTeamUserId as it is.
            _getUserTask                  = _userService.GetUser((int)_session.DirectTeamUserId);
            _analyticsDevelopmentTask     = _analyticsService.GetAnalyticsDevelopment(_session.DirectTeamUserId);
            _analyticsFeedbackTask        = _analyticsService.GetAnalyticsFeedback(_session.DirectTeamUserId);

            IList<Task> tasks = new List<Task>
            {
                _analyticsDevelopmentTask,
                _analyticsFeedbackTask,
                _getUserTask
            };
            await Initialize(tasks);
        }

		/// <summary>
		/// Starts the result chain. ManageApiResponses calls OnSuccess only for a successful
		/// development response, and each later step is started from inside the previous success
		/// callback.
		/// </summary>
		void CallInSuccessInitialize()
		{
            ManageApiResponses(_analyticsDevelopmentTask.Result, new CallbackManager<AnalyticsDevelopment>
            {
                OnSuccess = OnSuccesGetAnalyticsDevelopment
            });
        }

	    void OnSuccesGetAnalyticsDevelopment(AnalyticsDevelopment analyticsDevelopment)
	    {
	        // Percentage of predefined objectives done, e.g. 3 done of 8 gives 300/8 = 37.5, which
	        // Math.Round turns into 38. A Predefined of 0 gives 0 rather than dividing by zero.
	        _session.DevelopmentPercentage = analyticsDevelopment.Predefined == 0
	            ? 0
	            : (int) System.Math.Round((double) (100*analyticsDevelopment.CountObjectivesDone)/
	                                      analyticsDevelopment.Predefined);

	        DevelopmentPercent = _session.DevelopmentPercentage;
	        AnalyticsDevelopment = analyticsDevelopment;
	        ManageApiResponses(_analyticsFeedbackTask.Result, new CallbackManager<AnalyticsFeedback>
	        {
	            OnSuccess = OnSuccesGetAnalyticsFeedback
	        });
	    }

	    void OnSuccesGetAnalyticsFeedback(AnalyticsFeedback analyticsFeedback)
	    {
	        AnalyticsFeedback = analyticsFeedback;
            // Last link of the chain: the user result is checked only after feedback succeeded.
            ManageApiResponses(_getUserTask.Result, new CallbackManager<User>
            {
                OnSuccess = OnSuccessGetUser
            });
        }

        /// <summary>
        /// The user argument is not read. The property is copied from the session value that
        /// matches the current AccountView.
        /// </summary>
        void OnSuccessGetUser(User user)
        {
            if(_session.AccountView == AccountViewTypeEnum.MyAccount)
                CurrentUser = _session.CurrentUser;

            else if(_session.AccountView == AccountViewTypeEnum.DirectTeam)
                CurrentUserDirectTeam = _session.CurrentUserDirectTeam;
        }

        /// <summary>
        /// Only the session is changed. Nothing reloads here, so the new view takes effect on the
        /// next StartAsync.
        /// </summary>
        public void UpdateCurrentView(AccountViewTypeEnum accountViewTypeEnum)
        {
            _session.AccountView = accountViewTypeEnum;
        }

        /// <summary>
        /// A successful request changes the signed-in user's own check-in, so CurrentUser is
        /// fetched again.
        /// </summary>
        public async Task RequestCheckIn(string message)
        {
            CheckInRequest checkInRequest = new CheckInRequest
            {
                Message = message
            };


            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => await _checkInService.SendCheckInRequest(checkInRequest),
                OnSuccess = (obj) =>
                {
                    OnSuccessBase(obj);
                    ReloadUser();
                },
                OnError = (obj) =>
                {
                    OnErrorBase(obj);
                }
            });
        }

        /// <summary>
        /// Declining, approving and the target-role replies below act on the direct-team member, so
        /// each of them reloads CurrentUserDirectTeam on success.
        /// </summary>
        public async Task DeclineCheckIn(string message)
        {

            CheckInRequest checkInInRequest = new CheckInRequest
            {
                Message = message
            };

            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => await _checkInService.DeclineCheckIn(checkInInRequest),
                OnSuccess = (obj) =>
                {
                    OnSuccessBase(obj);
                    ReloadDirectTeamUser();
                },
                OnError = (obj) =>
                {
                    OnErrorBase(obj);
                }
            });
        }

        public async Task ApproveCheckIn()
        {
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => await _checkInService.ApproveCheckIn(),
                OnSuccess = (obj) =>
                {
                    OnSuccessBase(obj);
                    ReloadDirectTeamUser();
                },
                OnError = (obj) =>
                {
                    OnErrorBase(obj);
                }
            });
        }

        public async Task AcceptTargetRole()
        {
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => await _targetRoleService.ApproveTargetRole(_session.DirectTeamUserId),
                OnSuccess = (obj) =>
                {
                    OnSuccessBase(obj);
                    ReloadDirectTeamUser();
                },
                OnError = (obj) =>
                {
                    OnErrorBase(obj);
                }
            });
        }

        public async Task DeclineTargetRole(string message)
        {
            // The reply names the member by DirectTeamUserId cast to int, together with the
            // message text.
            TargetRoleReplyRequest targetRoleRequest = new TargetRoleReplyRequest
            {
                UserId = (int)_session.DirectTeamUserId,
                Content = message
            };
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () =>
                {
                    return await _targetRoleService.DeclineTargetRole(targetRoleRequest);
                },
                OnSuccess = (obj) =>
                {
                    OnSuccessBase(obj);
                    ReloadDirectTeamUser();
                },
                OnError = (obj) =>
                {
                    OnErrorBase(obj);
                }
            });
        }

        /// <summary>
        /// async void is not awaited by the success callbacks, so the calling action's Task can
        /// finish before the reloaded user is assigned.
        /// </summary>
        private async void ReloadDirectTeamUser()
        {
            CurrentUserDirectTeam = await _userService.GetUser((int)_session.DirectTeamUserId);
        }

        /// <summary>
        /// Called from success callbacks without being awaited. CurrentUser changes whenever the
        /// fetch completes.
        /// </summary>
        private async void ReloadUser()
        {
            CurrentUser = await _userService.Get();
        }

        public async Task CancelCheckin()
        {
            // Does nothing when the signed-in user has no check-in. The call needs that check-in's
            // Id.
            if (_session.CurrentUser.CheckIn != null)
            {
                // No OnError is given here, unlike the other actions, so a failure only goes
                // through whatever CallApi does by default.
                await CallApi(new CallbackManager<Entities.Model.Model>
                {
                    ApiCall = async () => await _checkInService.CancelCheckin(_session.CurrentUser.CheckIn.Id),
                    OnSuccess = (obj) =>
                    {
                        OnSuccessBase(obj);
                        ReloadUser();
                    }
                });
            }
        }
    }
}
