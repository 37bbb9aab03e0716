/*
 * Edits notification preferences in up to three collapsible sections: my account, direct team and
 * assignment team. Each section has its own RecyclerView and SettingsNotificationAdapter, created
 * when the view model raises the matching list property. Each adapter's email and push checkbox
 * events go to a dedicated handler. That handler calls UpdateCheckBox with the section and format
 * fixed by which handler it is. A header tap flips that section's open flag, asks the view model
 * to collapse or expand it, and animates the section's arrow. The silent-notification button opens
 * AccountSettingsSilentNotificationsActivity without closing this screen.
 */
using Android.App;
using Android.OS;
using Android.Views;
using CheeseBind;
using ValvoZo.Shared;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Settings.ViewModel;
using Android.Support.Constraints;
using Android.Widget;
using Android.Support.V7.Widget;
using ValvoZo.Droid.Utils;
using ValvoZo.Droid.UI.Adapter.Settings;
using Android.Content.PM;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Activity.MyAccount.Settings
{
    [global::Android.App.Activity(Label = "AccountSettingsNotificationsActivity", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class AccountSettingsNotificationsActivity : BaseActivity<AccountSettingsNotificationsViewModel>
    {
        /// <summary>
        /// The header containers receive the expand and collapse taps; the matching content
        /// containers are made visible only when their team list arrives.
        /// </summary>
        ConstraintLayout _backContainer, _closeContainer,
        _myAccountHeader, _myDirectTeamHeader, _myAssignmentTeamHeader;
        TextView _settingsLabel, _title, _myAccountLabel, _myDirectTeamLabel, _myAssignmentTeamLabel;
        ImageView _myAccountArrow, _myDirectTeamArrow, _myAssignmentTeamArrow;
        ConstraintLayout _myAccountContent, _myDirectTeamContent, _myAssignmentTeamContent;

        /// <summary>
        /// Opens the mute-interval screen.
        /// </summary>
        ConstraintLayout _silentNotificationButton;

        /// <summary>
        /// There are three list and adapter pairs, one per section, and each adapter stays null
        /// until its list property is raised.
        /// </summary>
        RecyclerView _myAccountRecyclerView;
        SettingsNotificationAdapter _myAccountAdapter;
        RecyclerView _myDirectTeamRecyclerView;
        SettingsNotificationAdapter _myDirectTeamAdapter;
        RecyclerView _myAssignmentTeamRecyclerView;
        SettingsNotificationAdapter _myAssignmentTeamAdapter;

        protected override int LayoutId => Resource.Layout.sub_activity_my_account_settings_notifications;

        /// <summary>
        /// All three sections start open, so the first tap on a header collapses it. These flags
        /// are the only record of each section's state on this side, and they must stay in step
        /// with the view model's expand and collapse calls.
        /// </summary>
        bool _myAccountOpen = true, _myDirectTeamOpen = true, _myAssignmentTeamOpen = true;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _backContainer = FindViewById<ConstraintLayout>(Resource.Id.view_top_header_back_container);
            _closeContainer = FindViewById<ConstraintLayout>(Resource.Id.view_top_header_close_container);
            _settingsLabel = FindViewById<TextView>(Resource.Id.activity_sub_account_settings_notifications_settings_label);
            _title = FindViewById<TextView>(Resource.Id.activity_sub_account_settings_notifications_label);
            _myAccountHeader = FindViewById<ConstraintLayout>(Resource.Id.activity_sub_account_settings_notifications_my_account_header_container);
            _myDirectTeamHeader = FindViewById<ConstraintLayout>(Resource.Id.activity_sub_account_settings_notifications_my_direct_team_header_container);
            _myAssignmentTeamHeader = FindViewById<ConstraintLayout>(Resource.Id.activity_sub_account_settings_notifications_my_assignment_team_header_container);
            _myAccountArrow = FindViewById<ImageView>(Resource.Id.activity_sub_account_settings_notifications_my_account_arrow);
            _myDirectTeamArrow = FindViewById<ImageView>(Resource.Id.activity_sub_account_settings_notifications_my_direct_team_arrow);
            _myAssignmentTeamArrow = FindViewById<ImageView>(Resource.Id.activity_sub_account_settings_notifications_my_assignment_team_arrow);
            _myAccountContent = FindViewById<ConstraintLayout>(Resource.Id.activity_sub_account_settings_notifications_my_account_content_container);
            _myDirectTeamContent = FindViewById<ConstraintLayout>(Resource.Id.activity_sub_account_settings_notifications_my_direct_team_content_container);
            _myAssignmentTeamContent = FindViewById<ConstraintLayout>(Resource.Id.activity_sub_account_settings_notifications_my_assignment_team_content_container);
            _myAccountLabel = FindViewById<TextView>(Resource.Id.activity_sub_account_settings_notifications_my_account_title);
            _myDirectTeamLabel = FindViewById<TextView>(Resource.Id.activity_sub_account_settings_notifications_my_direct_team_title);
            _myAssignmentTeamLabel = FindViewById<TextView>(Resource.Id.activity_sub_account_settings_notifications_my_assignment_team_title);
            _silentNotificationButton = FindViewById<ConstraintLayout>(Resource.Id.sub_activity_my_account_settings_notification_silent_notification_container);

            _myAccountRecyclerView = FindViewById<RecyclerView>(Resource.Id.activity_sub_account_settings_notifications_my_account_recyclerview);
            _myAccountRecyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            // With nested scrolling turned off, the list does not handle scroll gestures on its
            // own, so scrolling is left to the enclosing screen; the same holds for the two lists
            // below.
            _myAccountRecyclerView.NestedScrollingEnabled = false;
            _myDirectTeamRecyclerView = FindViewById<RecyclerView>(Resource.Id.activity_sub_account_settings_notifications_my_direct_team_recyclerview);
            _myDirectTeamRecyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            _myDirectTeamRecyclerView.NestedScrollingEnabled = false;
            _myAssignmentTeamRecyclerView = FindViewById<RecyclerView>(Resource.Id.activity_sub_account_settings_notifications_my_assignment_team_recyclerview);
            _myAssignmentTeamRecyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            _myAssignmentTeamRecyclerView.NestedScrollingEnabled = false;

            // The arrows are set to -90 without animation, which marks the open state that the
            // three flags start in.
            ViewHelper.RotateView(_myAccountArrow, 0, -90, false);
            ViewHelper.RotateView(_myDirectTeamArrow, 0, -90, false);
            ViewHelper.RotateView(_myAssignmentTeamArrow, 0, -90, false);
            // The my account header is shown only for the people, project and super manager roles;
            // for other users its visibility stays as the layout defines it.
            if (ViewModel.UserType == UserTypeEnum.ROLE_PEOPLE_MANAGER || ViewModel.UserType == UserTypeEnum.ROLE_PROJECT_MANAGER || ViewModel.UserType == UserTypeEnum.ROLE_SUPER_MANAGER)
            {
                _myAccountHeader.Visibility = ViewStates.Visible;
            }

            SetTranslations();
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.MyAccountNotifications):
                    // The email and push handlers are attached to each new adapter here.
                    // UnsubscribeFromViewEvents does not detach them, since it only deals with the
                    // header and button clicks.
                    _myAccountAdapter = new SettingsNotificationAdapter(ViewModel.MyAccountNotifications);
                    _myAccountAdapter.EmailChecked += MyAccountAdapter_EmailChecked;
                    _myAccountAdapter.PushChecked += MyAccountAdapter_PushChecked;
                    _myAccountRecyclerView.SetAdapter(_myAccountAdapter);
                    break;
                case nameof(ViewModel.MyDirectTeamNotifications):
                    // The direct team header and content are made visible only once this list
                    // arrives, so for users who never receive it the section stays as the layout
                    // defines it.
                    _myDirectTeamHeader.Visibility = ViewStates.Visible;
                    _myDirectTeamContent.Visibility = ViewStates.Visible;
                    _myDirectTeamAdapter = new SettingsNotificationAdapter(ViewModel.MyDirectTeamNotifications);
                    _myDirectTeamAdapter.EmailChecked += DirectTeamAdapter_EmailChecked;
                    _myDirectTeamAdapter.PushChecked += DirectTeamAdapter_PushChecked;
                    _myDirectTeamRecyclerView.SetAdapter(_myDirectTeamAdapter);
                    break;
                case nameof(ViewModel.MyAssignmentTeamNotifications):
                    // The same applies here: the assignment team section appears only when its
                    // list is raised.
                    _myAssignmentTeamHeader.Visibility = ViewStates.Visible;
                    _myAssignmentTeamContent.Visibility = ViewStates.Visible;
                    _myAssignmentTeamAdapter = new SettingsNotificationAdapter(ViewModel.MyAssignmentTeamNotifications);
                    _myAssignmentTeamAdapter.EmailChecked += AssignmentTeamAdapter_EmailChecked;
                    _myAssignmentTeamAdapter.PushChecked += AssignmentTeamAdapter_PushChecked;
                    _myAssignmentTeamRecyclerView.SetAdapter(_myAssignmentTeamAdapter);
                    break;

            }
        }

        /// <summary>
        /// This is an async void event handler, so any exception from UpdateCheckBox is not
        /// returned to the adapter. The row's Subject, the MY_ACCOUNT section and the EMAIL format
        /// identify which preference changes.
        /// </summary>
        async void MyAccountAdapter_EmailChecked(Shared.Entities.Model.Settings.SettingsNotification notif, bool isChecked)
        {
            await ViewModel.UpdateCheckBox(notif.Subject, NotificationSettingSectionEnum.MY_ACCOUNT, NotificationSettingFormatEnum.EMAIL, isChecked);
        }

        /// <summary>
        /// This matches the handler above but uses the DIRECT_TEAM section.
        /// </summary>
        async void DirectTeamAdapter_EmailChecked(Shared.Entities.Model.Settings.SettingsNotification notif, bool isChecked)
        {
            await ViewModel.UpdateCheckBox(notif.Subject, NotificationSettingSectionEnum.DIRECT_TEAM, NotificationSettingFormatEnum.EMAIL, isChecked);
        }

        /// <summary>
        /// This matches the handler above but uses the ASSIGNMENT_TEAM section.
        /// </summary>
        async void AssignmentTeamAdapter_EmailChecked(Shared.Entities.Model.Settings.SettingsNotification notif, bool isChecked)
        {
            await ViewModel.UpdateCheckBox(notif.Subject, NotificationSettingSectionEnum.ASSIGNMENT_TEAM, NotificationSettingFormatEnum.EMAIL, isChecked);
        }

        /// <summary>
        /// The three push handlers mirror the email ones, differing only in the PUSH format.
        /// </summary>
        async void MyAccountAdapter_PushChecked(Shared.Entities.Model.Settings.SettingsNotification notif, bool isChecked)
        {
            await ViewModel.UpdateCheckBox(notif.Subject, NotificationSettingSectionEnum.MY_ACCOUNT, NotificationSettingFormatEnum.PUSH, isChecked);
        }

        async void DirectTeamAdapter_PushChecked(Shared.Entities.Model.Settings.SettingsNotification notif, bool isChecked)
        {
            await ViewModel.UpdateCheckBox(notif.Subject, NotificationSettingSectionEnum.DIRECT_TEAM, NotificationSettingFormatEnum.PUSH, isChecked);
        }

        async void AssignmentTeamAdapter_PushChecked(Shared.Entities.Model.Settings.SettingsNotification notif, bool isChecked)
        {
            await ViewModel.UpdateCheckBox(notif.Subject, NotificationSettingSectionEnum.ASSIGNMENT_TEAM, NotificationSettingFormatEnum.PUSH, isChecked);
        }

        /// <summary>
        /// This detaches the same six view clicks that SubscribeToViewEvents attaches, so the two
        /// lists must be kept in step.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backContainer.Click -= BackContainer_Click;
            _closeContainer.Click -= CloseContainer_Click;
            _myAccountHeader.Click -= MyAccountHeader_Click;
            _myDirectTeamHeader.Click -= MyDirectTeamHeader_Click;
            _myAssignmentTeamHeader.Click -= MyAssignmentTeamHeader_Click;
            _silentNotificationButton.Click -= SilentNotificationButton_Click;
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backContainer.Click += BackContainer_Click;
            _closeContainer.Click += CloseContainer_Click;
            _myAccountHeader.Click += MyAccountHeader_Click;
            _myDirectTeamHeader.Click += MyDirectTeamHeader_Click;
            _myAssignmentTeamHeader.Click += MyAssignmentTeamHeader_Click;
            _silentNotificationButton.Click += SilentNotificationButton_Click;
        }

        /// <summary>
        /// This activity is not finished here, so it stays in the back stack, and the mute screen's
        /// back button returns to it.
        /// </summary>
        void SilentNotificationButton_Click(object sender, System.EventArgs e) => StartActivity(typeof(AccountSettingsSilentNotificationsActivity));

        /// <summary>
        /// Trace of one header: open with the arrow at -90, a tap collapses and rotates from -90 to
        /// 90 and sets the flag to false; a second tap expands, rotates from 90 back to -90 and
        /// sets the flag to true.
        /// </summary>
        void MyAssignmentTeamHeader_Click(object sender, System.EventArgs e)
        {
            if (_myAssignmentTeamOpen)
            {
                ViewModel.CollapseMyAssignmentTeamNotification();
                ViewHelper.RotateView(_myAssignmentTeamArrow, -90, 90, true);
            }
            else
            {
                ViewModel.ExpandMyAssignmentTeamNotification();
                ViewHelper.RotateView(_myAssignmentTeamArrow, 90, -90, true);
            }
            // The flag flips only after the view model call and the animation, so both branches
            // read the state from before the tap.
            _myAssignmentTeamOpen = !_myAssignmentTeamOpen;
        }

        /// <summary>
        /// This works the same way as the assignment team header, using the direct team flag and
        /// arrow.
        /// </summary>
        void MyDirectTeamHeader_Click(object sender, System.EventArgs e)
        {
            if (_myDirectTeamOpen)
            {
                ViewModel.CollapseMyDirectTeamNotification();
                ViewHelper.RotateView(_myDirectTeamArrow, -90, 90, true);
            }
            else
            {
                ViewModel.ExpandMyDirectTeamNotification();
                ViewHelper.RotateView(_myDirectTeamArrow, 90, -90, true);
            }
            _myDirectTeamOpen = !_myDirectTeamOpen;
        }

        /// <summary>
        /// This works the same way again, for the my account section.
        /// </summary>
        void MyAccountHeader_Click(object sender, System.EventArgs e)
        {
            if (_myAccountOpen)
            {
                ViewModel.CollapseMyAccountNotification();
                ViewHelper.RotateView(_myAccountArrow, -90, 90, true);
            }
            else
            {
                ViewModel.ExpandMyAccountNotification();
                ViewHelper.RotateView(_myAccountArrow, 90, -90, true);
            }
            _myAccountOpen = !_myAccountOpen;
        }

        /// <summary>
        /// Runs once from OnCreate; unlike the language screen, nothing here re-applies
        /// translations after a reload.
        /// </summary>
        void SetTranslations()
        {
            _settingsLabel.Text = Translation.Instance.Translations["SETTINGS_TITLE"];
            _title.Text = Translation.Instance.Translations["MOBILE_SETTINGS_NOTIFICATIONS"];
            _myAccountLabel.Text = Translation.Instance.Translations["MYACCOUNT"];
            _myDirectTeamLabel.Text = Translation.Instance.Translations["DIRECTTEAM"];
            _myAssignmentTeamLabel.Text = Translation.Instance.Translations["ASSIGNMENTTEAM"];
        }


        /// <summary>
        /// Routing through OnBackPressed makes the header back button and the system back button
        /// behave identically.
        /// </summary>
        void BackContainer_Click(object sender, System.EventArgs e)
        {
            OnBackPressed();
        }

        /// <summary>
        /// Close only finishes, so the settings home screen is not restarted.
        /// </summary>
        void CloseContainer_Click(object sender, System.EventArgs e) => Finish();

        /// <summary>
        /// The back button finishes this screen and explicitly starts the settings home screen.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
            StartActivity(typeof(AccountSettingsHomeActivity));
        }


    }
}
