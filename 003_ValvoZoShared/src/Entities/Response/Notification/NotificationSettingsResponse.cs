/*
 * Notification settings grouped by section, with each section mapped to its list of subjects.
 */
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Enum;

namespace ValvoZo.Shared.Entities.Response.Notification
{
    public class NotificationSettingsResponse : Response
    {
        public Dictionary<NotificationSettingSectionEnum, List<NotificationSettingsSubjectsResponse>> Result { get; set; }
    }
}
