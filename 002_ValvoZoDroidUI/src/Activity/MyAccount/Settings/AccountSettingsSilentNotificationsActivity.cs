/*
 * Manages mute intervals for push notifications. Predefined intervals are saved through
 * UpdatePredefined, and a custom interval is either removed or added through
 * AccountSettingsAddCustomSilentIntervalNotificationsActivity. The list adapter is created when
 * the view model raises NotificationIntervalsList. After that, it is redrawn whenever either kind
 * of update reports success. Both back routes only finish this screen, which returns to the screen
 * that opened it.
 */
using Android.App;
using Android.OS;
using Android.Views;
using ValvoZo.Shared;
using ValvoZo.Shared.Settings.ViewModel;
using Android.Support.Constraints;
using Android.Support.V7.Widget;
using CheeseBind;
using ValvoZo.Shared.Model;
using ValvoZo.Droid.UI.Adapter.Settings;
using Android.Widget;
using ValvoZo.Shared.Entities.Model.Settings;
using System;
using Android.Content.PM;
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Droid.UI.Activity.MyAccount.Settings
{
    [global::Android.App.ActivityAttribute(Label = "AccountSettingsSilentNotificationsActivity", Theme = "@style/ValvoZo.HomePage", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustNothing)]
    public class AccountSettingsSilentNotificationsActivity: BaseActivity<AccountSettingsNotificationsSilentViewModel>
    {

        [BindView(Resource.Id.view_top_header_back_container)]
        ConstraintLayout _backContainer;

        [BindView(Resource.Id.fragment_view_silent_mode_settings_recyclerview)]
        RecyclerView _recyclerView;

        [BindView(Resource.Id.fragment_view_silent_mode_settings_label)]
        TextView _label;

        [BindView(Resource.Id.fragment_view_silent_mode_settings_label_title)]
        TextView _label_silent_notification_title;

        [BindView(Resource.Id.activity_sub_account_settings_silent_notifications_label)]
        TextView _title;

        SettingsSilentNotificationAdapter _settingsSilentNotificationAdapter;

        protected override int LayoutId => Resource.Layout.sub_activity_my_account_settings_silent_notifications;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // This fills the BindView fields, so it has to run before the RecyclerView setup and
            // SetTranslations use them.
            Cheeseknife.Bind(this);
           
            _recyclerView.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            _recyclerView.NestedScrollingEnabled = false;

            SetTranslations();
        }


        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            base.OnViewModelPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(ViewModel.NotificationIntervalsList):

                    // All three adapter events are wired to this adapter; none of them is detached
                    // in UnsubscribeFromViewEvents.
                    _settingsSilentNotificationAdapter = new SettingsSilentNotificationAdapter(ViewModel.NotificationIntervalsList);
                    _settingsSilentNotificationAdapter.CheckBoxChecked += SettingsSilentNotificationAdapter_CheckBoxChecked;
                    _settingsSilentNotificationAdapter.CustomIntervalClicked += SettingsSilentNotificationAdapter_CustomIntervalClicked;
                    _settingsSilentNotificationAdapter.RemoveClicked += SettingsSilentNotificationAdapter_RemoveClicked;
                    _recyclerView.SetAdapter(_settingsSilentNotificationAdapter);
                    break;

                case nameof(ViewModel.UpdateCustomSuccess):

                    // Only a true value refreshes the list, and the null-conditional call skips
                    // the refresh if success is reported before any list has arrived.
                    if (ViewModel.UpdateCustomSuccess)
                    {
                        _settingsSilentNotificationAdapter?.NotifyDataSetChanged();
                    }
                    break;

                case nameof(ViewModel.UpdatePredefinedSuccess):

                    if (ViewModel.UpdatePredefinedSuccess)
                    {
                        _settingsSilentNotificationAdapter?.NotifyDataSetChanged();
                    }
                    break;

            }
        }

        /// <summary>
        /// A checked custom row means a custom interval is already set, so a tap removes it. An
        /// unchecked row opens the add screen instead, and only the removal branch awaits anything.
        /// </summary>
        async void SettingsSilentNotificationAdapter_CustomIntervalClicked(SettingsPushNotificationInterval interval)
        {
            if (interval.IsChecked)
            {
                // Remove custom value
                await ViewModel.RemoveCustom();
            }
            else
            {
                // Add custom value
                StartActivity(typeof(AccountSettingsAddCustomSilentIntervalNotificationsActivity));
            }
        }

        /// <summary>
        /// The row's remove control always clears the custom interval, whatever its checked state.
        /// </summary>
        async void SettingsSilentNotificationAdapter_RemoveClicked()
        {
            await ViewModel.RemoveCustom();
        }

        /// <summary>
        /// The isChecked argument is not used; only the interval itself is passed to
        /// UpdatePredefined.
        /// </summary>
        async void SettingsSilentNotificationAdapter_CheckBoxChecked(SettingsPushNotificationInterval interval, bool isChecked)
        {
            await ViewModel.UpdatePredefined(interval);
        }


        /// <summary>
        /// Only the header back button is wired on this screen, so this is the single click to
        /// detach.
        /// </summary>
        protected override void UnsubscribeFromViewEvents()
        {
            base.UnsubscribeFromViewEvents();
            _backContainer.Click -= BackContainer_Click;
         
        }

        protected override void SubscribeToViewEvents()
        {
            base.SubscribeToViewEvents();
            _backContainer.Click += BackContainer_Click;
          
        }

        /// <summary>
        /// Runs once from OnCreate, using whatever translations are loaded at that point.
        /// </summary>
        void SetTranslations()
        {
            _label.Text = Translation.Instance.Translations["TURN_OFF_NOTIF_MESSAGE"];
            _title.Text = Translation.Instance.Translations["MOBILE_SETTINGS_NOTIFICATIONS"];
            _label_silent_notification_title.Text = Translation.Instance.Translations["MUTE_MODE"];
        }


        void BackContainer_Click(object sender, System.EventArgs e)
        {
            OnBackPressed();
        }

        /// <summary>
        /// Unlike the other settings screens, back only finishes, so it returns to the
        /// notifications screen that launched this one and left itself in the back stack.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
        }

    }
}
