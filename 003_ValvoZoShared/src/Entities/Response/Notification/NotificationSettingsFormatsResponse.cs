/*
 * One delivery format for a notification subject, and whether that format is active.
 */
namespace ValvoZo.Shared.Entities.Response.Notification
{
    using ValvoZo.Shared.Entities.Enum.Notification;
    public class NotificationSettingsFormatsResponse
    {
        public NotificationSettingFormatEnum Format { get; set; }

        public bool IsActive { get; set; }
    }
}
