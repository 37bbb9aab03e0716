/*
 * View model for notification settings. On start it fetches all notification settings once, keeps
 * them in _allNotifications and splits them by section into bindable collections. The team
 * sections are filled only for the roles that see them. UpdateDisplayedSection turns the user's
 * role into the list of sections to show. The expand and collapse methods refill a section from
 * the cached settings or empty it, without another request. UpdateCheckBox sends one setting
 * change and raises UpdateSuccess when the server accepts it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Shared.Settings.ViewModel
{
    public class AccountSettingsNotificationsViewModel : BaseViewModel
    {
        #region BINDING_PROPERTIES

        private CustomObservableCollection<SettingsNotification> _myAccountNotifications;
        public CustomObservableCollection<SettingsNotification> MyAccountNotifications
        {
            get { return _myAccountNotifications; }
            set
            {
                if (Equals(_myAccountNotifications, value)) return;

                _myAccountNotifications = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Created only for people managers and super managers; for other roles it stays null.
        /// </summary>
        private CustomObservableCollection<SettingsNotification> _myDirectTeamNotifications;
        public CustomObservableCollection<SettingsNotification> MyDirectTeamNotifications
        {
            get { return _myDirectTeamNotifications; }
            set
            {
                if (Equals(_myDirectTeamNotifications, value)) return;

                _myDirectTeamNotifications = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Created only for project managers and super managers; for other roles it stays null.
        /// </summary>
        private CustomObservableCollection<SettingsNotification> _myAssignmentTeamNotifications;
        public CustomObservableCollection<SettingsNotification> MyAssignmentTeamNotifications
        {
            get { return _myAssignmentTeamNotifications; }
            set
            {
                if (Equals(_myAssignmentTeamNotifications, value)) return;

                _myAssignmentTeamNotifications = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Read from the session user on each access, not stored.
        /// </summary>
        public UserTypeEnum UserType => _session.CurrentUser.AppRole;

        private bool _updateSuccess;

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

        /// <summary>
        /// Roles whose sections should be shown; UpdateDisplayedSection builds it from the current
        /// role.
        /// </summary>
        private List<UserTypeEnum> _sectionsDisplayedSettings;

        public List<UserTypeEnum> SectionsDisplayedSettings
        {
            get
            {
                return _sectionsDisplayedSettings;
            }
            set
            {
                if (Equals(_sectionsDisplayedSettings, value)) return;

                _sectionsDisplayedSettings = value;
                RaisePropertyChanged();
            }
        }
        #endregion

        private readonly ISession _session;
        private readonly ISettingsService _settingsService;

        /// <summary>
        /// Full server response, kept so sections can be refilled on expand without fetching them
        /// again.
        /// </summary>
        private SettingsNotificationList _allNotifications;

        

        public AccountSettingsNotificationsViewModel(ISession session, ISettingsService settingsService)
        {
            _session = session;
            _settingsService = settingsService;
        }

        protected override async Task StartAsync(System.Threading.CancellationToken ct)
        {
            var apiResult = await _settingsService.GetNotificationsSettings();
            ManageApiResponses(apiResult, new CallbackManager<SettingsNotificationList>
            {
                OnSuccess = OnSuccessGetNotificationSettings
            });
        }

        private void OnSuccessGetNotificationSettings(SettingsNotificationList notificationList)
        {
            _allNotifications = notificationList;

            // The my-account section is filled for every role.
            MyAccountNotifications = new CustomObservableCollection<SettingsNotification>(GetNotificationByCategory(NotificationSettingSectionEnum.MY_ACCOUNT));

            // Super managers match both this check and the next, so they get both team sections.
            if ((UserType == UserTypeEnum.ROLE_PEOPLE_MANAGER) || (UserType == UserTypeEnum.ROLE_SUPER_MANAGER))
            {
                MyDirectTeamNotifications = new CustomObservableCollection<SettingsNotification>(GetNotificationByCategory(NotificationSettingSectionEnum.DIRECT_TEAM));
            }

            if ((UserType == UserTypeEnum.ROLE_PROJECT_MANAGER) || (UserType == UserTypeEnum.ROLE_SUPER_MANAGER))
            {
                MyAssignmentTeamNotifications = new CustomObservableCollection<SettingsNotification>(GetNotificationByCategory(NotificationSettingSectionEnum.ASSIGNMENT_TEAM));
            }

            UpdateDisplayedSection();

        }

        private List<SettingsNotification> GetNotificationByCategory(NotificationSettingSectionEnum category)
        {
            // Filters the cached settings by their AccountView section and copies the matches into
            // a new list, so each caller gets its own list; _allNotifications must be loaded
            // first.
            var notifs = _allNotifications.Result.Where(notif => notif.AccountView == category).ToList();

            var notificationsettings = new List<SettingsNotification>();

            foreach (var notif in notifs)
            {
                notificationsettings.Add(notif);
            }

            return notificationsettings;
        }

        private void UpdateDisplayedSection()
        {
            // The setter raises a change for the new empty list. The Adds below change a plain
            // List without notifying, so the property is raised again at the end.
            SectionsDisplayedSettings = new List<UserTypeEnum>();

            // Every listed role gets the ROLE_USER section; e.g. a super manager ends with
            // ROLE_USER, ROLE_PEOPLE_MANAGER and ROLE_PROJECT_MANAGER, while any other role gets
            // an empty list.
            if (UserType == UserTypeEnum.ROLE_USER)
            {
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_USER);
            }
            else if (UserType == UserTypeEnum.ROLE_PEOPLE_MANAGER)
            {
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_USER);
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_PEOPLE_MANAGER);
            }
            else if (UserType == UserTypeEnum.ROLE_PROJECT_MANAGER)
            {
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_USER);
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_PROJECT_MANAGER);
            }
            else if (UserType == UserTypeEnum.ROLE_SUPER_MANAGER)
            {
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_USER);
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_PEOPLE_MANAGER);
                SectionsDisplayedSettings.Add(UserTypeEnum.ROLE_PROJECT_MANAGER);
            }

            RaisePropertyChanged(nameof(SectionsDisplayedSettings));
        }

        public void ExpandMyAccountNotification()
        {
            // Refills the section from the cached settings rather than calling the server again.
            MyAccountNotifications.Reset(GetNotificationByCategory(NotificationSettingSectionEnum.MY_ACCOUNT));
        }

        /// <summary>
        /// Only empties the visible collection; the cached settings are kept for the next expand.
        /// </summary>
        public void CollapseMyAccountNotification()
        {
            MyAccountNotifications.Clear();
        }

        public void ExpandMyAssignmentTeamNotification()
        {
            // Requires the assignment team collection, which exists only for project managers and
            // super managers.
            MyAssignmentTeamNotifications.Reset(GetNotificationByCategory(NotificationSettingSectionEnum.ASSIGNMENT_TEAM));
        }

        public void CollapseMyAssignmentTeamNotification()
        {
            MyAssignmentTeamNotifications.Clear();
        }

        public void ExpandMyDirectTeamNotification()
        {
            // Requires the direct team collection, which exists only for people managers and super
            // managers.
            MyDirectTeamNotifications.Reset(GetNotificationByCategory(NotificationSettingSectionEnum.DIRECT_TEAM));
        }

        public void CollapseMyDirectTeamNotification()
        {
            MyDirectTeamNotifications.Clear();
        }

        #region API
        public async Task UpdateCheckBox(NotificationSettingSubjectEnum subject, NotificationSettingSectionEnum section, NotificationSettingFormatEnum type, bool isActive)
        {
            // Resetting to false first makes the later true a real change, so each successful
            // update raises a notification.
            UpdateSuccess = false;
            Entities.Model.Model result = new Entities.Model.Model();

            // Sends the subject, section, format and new active state of one setting. Success only
            // sets UpdateSuccess; the cached and displayed settings are not changed here.
            await CallApi(new CallbackManager<Entities.Model.Model>
            {
                ApiCall = async () => { return await _settingsService.PutNotificationSettings(subject, section, type, isActive); },
                OnSuccess = UpdateOnSuccess,
                BeforeApiCall = () => { },
                AfterApiCall = () => {  }
            });
        }

        /// <summary>Delegate method that is called to manage API SUCCESS response</summary>
        private void UpdateOnSuccess(Entities.Model.Model model)
        {
            UpdateSuccess = true;
        }
        #endregion
    }
}
