/*
 * A notification subject with its per-format on/off options, as nested inside the section
 * settings.
 */
using ValvoZo.Shared.Entities.Enum.Notification;
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Response.Notification
{
    public class NotificationSettingsSubjectsResponse
    {
        public NotificationSettingSubjectEnum Subject { get; set; }

        public List<NotificationSettingsFormatsResponse> Options { get; set; }
    }
}
