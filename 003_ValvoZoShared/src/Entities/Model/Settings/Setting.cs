/*
 * Settings response types: available languages, per-subject notification switches for mail and
 * push, and push notification intervals. Intervals come in two forms sharing the IsChecked flag
 * from SettingsPushNotificationInterval: predefined ones with an id, a type and integer start and
 * end, and custom ones with nullable start and end dates. SettingsPushNotificationIntervalList
 * holds the base type, so one list can mix both forms.
 */
using System;
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;

namespace ValvoZo.Shared.Entities.Model.Settings
{
    public class LanguageSettingsList : Model
    {
        public List<LanguageSettings> Result { get; set; } = new List<LanguageSettings>();
    }

    /// <summary>
    /// LanguageSettings does not derive from Model, so entries carry no Message or State; only the
    /// list wrapper does.
    /// </summary>
    public class LanguageSettings
    {
        public string LanguageCode { get; set; }
        public string LanguageLabel { get; set; }
    }

    public class SettingsNotification : Model
    {
        public NotificationSettingSubjectEnum Subject { get; set; }
        public bool IsMailActive { get; set; }
        public bool IsPushActive { get; set; }
        public NotificationSettingSectionEnum AccountView { get; set; }
    }

    public class SettingsNotificationList : Model
    {
        public List<SettingsNotification> Result { get; set; } = new List<SettingsNotification>();
    }

    public class SettingsPushNotificationInterval: Model
    {
        public bool IsChecked { get; set; }
    }

    public class SettingsPushNotificationPredefinedInterval : SettingsPushNotificationInterval
    {
        public int IdPushInterval { get; set; }
        public PushNotificationSilentTypeEnum Type { get; set; }
        public int IntervalStart { get; set; }
        public int IntervalEnd { get; set; }
    }

    public class SettingsPushNotificationCustomInterval : SettingsPushNotificationInterval
    {
        public DateTime? CustomStartDate { get; set; }
        public DateTime? CustomEndDate { get; set; }
    }
    public class SettingsPushNotificationIntervalList : Model
    {
        /// <summary>
        /// Elements are typed as the base class, so readers test each with is or a cast to reach
        /// the predefined or custom fields.
        /// </summary>
        public List<SettingsPushNotificationInterval> Result { get; set; } = new List<SettingsPushNotificationInterval>();
    }
}
