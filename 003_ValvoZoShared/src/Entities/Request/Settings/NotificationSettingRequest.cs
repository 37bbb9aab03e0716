/*
 * Switches one notification setting on or off by subject, section and a single format, whereas
 * SettingsNotification reports mail and push flags together.
 */
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;

namespace ValvoZo.Shared.Entities.Request.Settings
{
    public class NotificationSettingRequest
    {
        public NotificationSettingSubjectEnum Subject { get; set; }
        public NotificationSettingSectionEnum Section { get; set; }
        public NotificationSettingFormatEnum Format { get; set; }
        public bool IsActive { get; set; }
    }

}
