/*
 * Holds the main shell's selected view and exposes the session user. StartAsync loads nothing, and
 * the injected services are only stored. Selecting a view goes through SetSelectedViewType, which
 * always notifies listeners. ClickAccountPage points the session's account view at the user's own
 * account.
 */
using System.Threading;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.CallbackManager;

namespace ValvoZo.Shared.ViewModel {

    public class MainViewModel : BaseViewModel {
        private readonly IUserService _userService;
        private readonly IObjectiveService _objectiveService;
        private readonly IProjectService _iProjectService;
        private readonly ISession _session;
        private readonly ITranslationDownloadService _iTranslationService;

        private ViewTypeEnum _selectedView;

        public User CurrentUser {
            get {
                return _session.CurrentUser;
            }
        }

        public ViewTypeEnum SelectedView {
            get { return _selectedView; }
            set {
                if (_selectedView == value) return;

                _selectedView = value;
                RaisePropertyChanged("SelectedView");
            }
        }

        /*
         * Constructor for Xamarin Forms 
         */
        public MainViewModel(IUserService userService, IObjectiveService objectiveService, IProjectService iProjectService, ITranslationDownloadService iTranslationService, ISession iSession) {
            _userService = userService;
            _objectiveService = objectiveService;
            _iProjectService = iProjectService;
            _iTranslationService = iTranslationService;
            _session = iSession;
        }

        protected override async Task StartAsync(CancellationToken ct) {
            // Completes at once; nothing is loaded when this view model starts.
            await Task.FromResult(0);
        }

        public override void Cleanup() {
            base.Cleanup();
        }

        public void ClickAccountPage() {
            _session.AccountView = AccountViewTypeEnum.MyAccount;
        }

        public void SetSelectedViewType(ViewTypeEnum viewType) {
            // Selecting the current view again still raises a SelectedView change, because the
            // setter alone would return early on an equal value; listeners can therefore react to
            // a repeated selection.
            if (viewType == SelectedView) {
                RaisePropertyChanged("SelectedView");
                return;
            }
            SelectedView = viewType;
        }

        public int GetNotificationCount() {
            // Requires the session to hold a current user; the count comes straight from it.
            return CurrentUser.NbNotifications;
        }
    }
}
