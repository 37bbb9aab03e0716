/*
 * One push-notification silence interval: an id, an enum type, optional custom dates, optional
 * interval bounds and whether it is checked.
 */
namespace ValvoZo.Shared.Entities.Response.PushNotification
{
    using System;
    using ValvoZo.Shared.Entities.Enum.Notification;

    public class PushNotificationIntervalResponse : Response
    {
        public int IdPushInterval { get; set; }
        public PushNotificationSilentTypeEnum Type { get; set; }
        public DateTime? CustomStartDate { get; set; }
        public DateTime? CustomEndDate { get; set; }
        /// <summary>
        /// IntervalStart and IntervalEnd are nullable ints, held apart from the custom date pair.
        /// </summary>
        public int? IntervalStart { get; set; }
        public int? IntervalEnd { get; set; }
        public bool IsChecked { get; set; }
    }
}
