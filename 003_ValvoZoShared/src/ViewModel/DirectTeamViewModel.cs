/*
 * Loads the people managed by the current user for the direct-team screen, fetches development
 * analytics for each one and stores a completion percentage on that user before publishing the
 * list. StartAsync gets the list, then awaits one analytics call per person in turn and passes
 * each response to ManageApiResponses with a success callback. That callback finds its target
 * through _currentUserLoadAnalytics, so the calls have to stay one at a time. PeopleClick later
 * writes the chosen person's id into the shared session.
 */
using System;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Analytics;

namespace ValvoZo.Shared.ViewModel {

    public class DirectTeamViewModel : BaseViewModel {

        private readonly ISession _session;
        private readonly IUserService _userService;
        private readonly IAnalyticsService _analyticsService;
        private CustomObservableCollection<User> _managedPeoples;
        /// <summary>
        /// Carries the person whose analytics are being loaded into OnSuccessGetAnalyticsUser,
        /// which receives only the analytics object; it is overwritten on each pass of the loop.
        /// </summary>
        private User _currentUserLoadAnalytics;

        public CustomObservableCollection<User> ManagedPeoples {
            get { return _managedPeoples; }
            set {
                if (Equals(_managedPeoples, value)) return;

                _managedPeoples = value;
                RaisePropertyChanged(() => ManagedPeoples);
            }
        }

        /*
         * Constructor for Xamarin Forms 
         */

        public DirectTeamViewModel(ISession session, IUserService userService, IAnalyticsService analytics) {
            _session = session;
            _userService = userService;
            _analyticsService = analytics;
        }


        protected override async Task StartAsync(CancellationToken ct) {
             _session.AccountView = AccountViewTypeEnum.DirectTeam;
            // Load Managed People
            UserList managedPeople = await _userService.GetManagedPeople();
            // Get user with success
            if (managedPeople.State == CallStatusEnum.Success) {
                foreach (User managedPeopleUser in managedPeople.Result) {
                    // Save current user for load analytics in `OnSuccessGetAnalyticsUser`
                    _currentUserLoadAnalytics = managedPeopleUser;
                    AnalyticsDevelopment managedPeopleAnalytics = await _analyticsService.GetAnalyticsDevelopment((decimal)managedPeopleUser.Id);
                    ManageApiResponses<AnalyticsDevelopment>(managedPeopleAnalytics, new CallbackManager<AnalyticsDevelopment> {
                        OnSuccess = OnSuccessGetAnalyticsUser
                    });
                }
                // Published only after the loop, once every analytics call has been awaited; when
                // the list call fails this property keeps its previous value.
                ManagedPeoples = new CustomObservableCollection<User>(managedPeople.Result);
            } else {
                ManageApiResponses<UserList>(managedPeople, new CallbackManager<UserList>());
            }
        }

        /// <summary>
        /// Calc analytics percentage for the current user
        /// </summary>
        /// <param name="analytics"></param>
        private void OnSuccessGetAnalyticsUser(AnalyticsDevelopment analytics) {
            // Percentage of objectives done, rounded to the nearest int with Math.Round's default
            // to-even rule: 3 done of 8 predefined gives 300 / 8.0 = 37.5, which rounds to 38. A
            // Predefined of 0 yields 0 instead of dividing by zero.
            _currentUserLoadAnalytics.CurrentPercentage = analytics.Predefined == 0 ? 0 : (int)Math.Round((100 * analytics.CountObjectivesDone) / ((double)analytics.Predefined));
        }

        public void PeopleClick(int position) {
            // position indexes ManagedPeoples directly, so it must fall within the list loaded by
            // StartAsync.
            _session.DirectTeamUserId = ManagedPeoples[position].Id;
            _session.AccountView = AccountViewTypeEnum.DirectTeam;
        }
    }
}
