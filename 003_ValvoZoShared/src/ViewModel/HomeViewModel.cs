/*
 * Prepares the home screen. It tells whether this is the user's first start by reading a
 * persistent cache flag, loads the external news list into an observable collection, and asks for
 * push-notification permission. The other public methods pass user choices to the shared session
 * (account view, chosen news item) or to the persistent cache (biometric preference), and expose
 * the session user's notification count.
 */
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Cache;
using ValvoZo.Shared.Utils.CallbackManager;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace ValvoZo.Shared.ViewModel {

    public class HomeViewModel : BaseViewModel {

        private readonly ISession _session;
        private readonly IExternalService _externalService;
        private readonly IPushNotificationService _pushNotificationService;

        private bool _firstConnection;
        private CustomObservableCollection<ExternalNews> _news;

        public User CurrentUser {
            get {
                return _session.CurrentUser;
            }
        }

        public CustomObservableCollection<ExternalNews> News {
            get { return _news; }
            set {
                if (Equals(_news, value)) return;

                _news = value;
                RaisePropertyChanged(() => News);
            }
        }

        public bool FirstConnection {
            get { return _firstConnection; }
            set {
                if (_firstConnection == value) return;

                _firstConnection = value;
                RaisePropertyChanged(() => FirstConnection);
            }
        }

        /*
         * Constructor for Xamarin Forms 
         */
        public HomeViewModel(ISession iSession, IExternalService iExternalService, IPushNotificationService pushNotificationService) {
            _session = iSession;
            _externalService = iExternalService;
            _pushNotificationService = pushNotificationService;
        }

        protected override async Task StartAsync(CancellationToken ct) {
            // check if user is already connected
            FirstConnection = !Task.Run(async () => await CacheHelper.Persistent.Select<bool>(CacheKeys.ALREADY_CONNECTED)).Result;
            if (FirstConnection) {
                // The flag is stored as true right after a first connection, so later starts of
                // this view model read it back and report no first connection; any existing entry
                // is deleted before the new value is inserted.
                CacheHelper.Persistent.Delete<bool>(CacheKeys.ALREADY_CONNECTED);
                CacheHelper.Persistent.Insert(CacheKeys.ALREADY_CONNECTED, true);
            }

            // Load news list
            ExternalNewsList newsList = await _externalService.ListNews();
            // News is assigned only on success; otherwise it keeps its previous value, which is
            // null unless it was already set.
            ManageApiResponses<ExternalNewsList>(newsList, new CallbackManager<ExternalNewsList> {
                OnSuccess = OnSuccessGetListNews
            });

            //Create notification registration, for hand user categories
            _pushNotificationService.AskForPushNotification();
        }

        private void OnSuccessGetListNews(ExternalNewsList newsList) {
            News = new CustomObservableCollection<ExternalNews>(newsList.Result);
        }

        public int GetNotificationCount() {
            // Requires the session to hold a current user, since the count is read straight from
            // it.
            return CurrentUser.NbNotifications;
        }

        public void SetAccountView(AccountViewTypeEnum accountView) {
            _session.AccountView = accountView;
        }

        public void ClickNews(ExternalNews externalNews) {
            _session.ExternalNews = externalNews;
        }

        public void SetBiometricAuthentification(bool value) {
            // Uses the same delete-then-insert pattern as the first-connection flag to replace the
            // stored biometric preference with value.
            CacheHelper.Persistent.Delete<bool>(CacheKeys.USE_BIOMETRIC_AUTHENTICATION);
            CacheHelper.Persistent.Insert(CacheKeys.USE_BIOMETRIC_AUTHENTICATION, value);
        }
    }
}
