/*
 * Wraps the list of push-notification intervals with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.PushNotification
{
    using System.Collections.Generic;
    public class PushNotificationIntervalListResponse : Response
    {
        public List<PushNotificationIntervalResponse> Result { get; set; }
    }
}
