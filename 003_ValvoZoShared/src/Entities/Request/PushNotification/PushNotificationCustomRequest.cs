/*
 * Request body for a custom push-notification window, with optional start and end dates.
 */
using System;

namespace ValvoZo.Shared.Entities.Request.PushNotification
{
    public class PushNotificationCustomRequest
    {
        public bool IsChecked { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
