using System;
using System.Linq;
using System.Text.RegularExpressions;
using AndroidHost;
using ValvoZo.Api;
using ValvoZo.Droid.UI.Activity.MyAccount.Settings;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Settings
{
    /// <summary>Notification settings and silent notifications, from my account's settings.</summary>
    [Collection("Device")]
    public class SettingsTests
    {
        private readonly Backend _backend;

        public SettingsTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        private UserRecord Me => _backend.Store.Users.Single(u => u.Login == "cmartin");

        /// <summary>Main screen → account tab → settings → the given entry.</summary>
        internal static Device OpenSettings(string entry, string login = "cmartin")
        {
            var device = AppSession.SignIn(login);
            device.Tap("containerAccount");
            device.Tap("edit_settings");
            Assert.IsType<AccountSettingsHomeActivity>(device.CurrentActivity);
            device.Tap(entry);
            return device;
        }

        private static int Count(Device device, string text) => Regex.Matches(device.Screen(), Regex.Escape(text)).Count;

        /// <summary>Every subject row has its title. Collapsing a section hides its subjects and expanding shows them again; unticking a box saves it
        /// and the box reads back unticked when the screen is opened again.</summary>
        [Fact]
        public void NotificationSectionsExpandAndATickedBoxIsSavedAndReadBack()
        {
            var device = OpenSettings("constraintlayout_UserSettingsActivity_notifications");
            const string development = "#item_settings_notification_title \"Development\"";
            Assert.Equal(3, Count(device, development));
            Assert.Equal(Count(device, "#item_settings_notification_email_check"), Count(device, "#item_settings_notification_title \""));
            device.Tap("activity_sub_account_settings_notifications_my_account_header_container");
            Assert.Equal(2, Count(device, development));
            device.Tap("activity_sub_account_settings_notifications_my_account_header_container");
            Assert.Equal(3, Count(device, development));

            device.Tap("item_settings_notification_email_check");
            Assert.False(_backend.Store.NotificationSettings.Single(s => s.UserId == Me.Id && s.Section == NotificationSettingSectionEnum.MY_ACCOUNT
                && s.Subject == NotificationSettingSubjectEnum.Development && s.Format == NotificationSettingFormatEnum.EMAIL).IsActive);

            device.Back();
            device.Tap("constraintlayout_UserSettingsActivity_notifications");
            Assert.Equal("unchecked", Regex.Match(device.Screen(), @"#item_settings_notification_email_check \[(\w+)\]").Groups[1].Value);
        }

        /// <summary>A user who manages no one has only the own section, without a header to fold it.</summary>
        [Fact]
        public void AUserWhoManagesNoOneSeesOnlyTheOwnSection()
        {
            var device = OpenSettings("constraintlayout_UserSettingsActivity_notifications", "srossi");
            var screen = device.Screen();
            Assert.Equal(1, Count(device, "#item_settings_notification_title \"Development\""));
            Assert.DoesNotContain("_header_container", screen);
        }

        /// <summary>Ticking a predefined interval saves it.</summary>
        [Fact]
        public void ChoosingAPredefinedSilentIntervalSavesIt()
        {
            var device = OpenSettings("constraintlayout_UserSettingsActivity_notifications");
            device.Tap("sub_activity_my_account_settings_notification_silent_notification_container");
            Assert.Contains("\"20:00 - 8:00\"\n        CheckBox #item_settings_silent_notification_check [unchecked]", device.Screen());

            device.Tap("item_settings_silent_notification_check", 2);
            Assert.Contains(2, Me.SilentIntervals);
            Assert.Contains("\"20:00 - 8:00\"\n        CheckBox #item_settings_silent_notification_check [checked]", device.Screen());
        }

        /// <summary>Removing the custom interval clears it; an end before the start saves nothing (the view model
        /// skips the call and the screen closes); a start and an end in order are saved and shown.</summary>
        [Fact]
        public void ACustomSilentIntervalIsRemovedRefusedWhenItEndsBeforeItStartsAndAdded()
        {
            var device = OpenSettings("constraintlayout_UserSettingsActivity_notifications");
            device.Tap("sub_activity_my_account_settings_notification_silent_notification_container");
            device.Tap("remove_custom");
            Assert.False(Me.SilentCustom.IsChecked);
            Assert.Contains("#add_custom_silent_label", device.Screen());

            device.Tap("add_custom_silent_notification_container");
            Pick(device, "constraintlayout_notifications_add_interval_from", "2027-01-12");
            Pick(device, "constraintlayout_notifications_add_interval_to", "2027-01-10");
            device.Tap("button_notifications_add_interval_confirm");
            Assert.IsType<AccountSettingsSilentNotificationsActivity>(device.CurrentActivity);
            Assert.False(Me.SilentCustom.IsChecked);
            Assert.Contains("#add_custom_silent_label", device.Screen());

            device.Tap("add_custom_silent_notification_container");
            Pick(device, "constraintlayout_notifications_add_interval_from", "2027-01-10");
            Pick(device, "constraintlayout_notifications_add_interval_start_time", "09:30");
            Pick(device, "constraintlayout_notifications_add_interval_to", "2027-01-12");
            Pick(device, "constraintlayout_notifications_add_interval_end_time", "18:05");
            device.Tap("button_notifications_add_interval_confirm");
            Assert.True(Me.SilentCustom.IsChecked);
            Assert.Equal(new DateTime(2027, 1, 10, 9, 30, 0).ToUniversalTime(), Me.SilentCustom.Start.Value.ToUniversalTime());
            Assert.Contains("#start_date \"from Jan 10, 2027 at 09:30\"", device.Screen());
            Assert.Contains("#end_date \"to Jan 12, 2027 at 18:05\"", device.Screen());
        }

        /// <summary>Opens a date or time picker, types the value over the one it shows, and confirms.</summary>
        private static void Pick(Device device, string container, string value)
        {
            device.Tap(container);
            device.Type(Regex.Matches(device.Screen(), "EditText \"([^\"]*)\"").Last().Groups[1].Value, value);
            device.Tap("OK");
        }
    }
}
