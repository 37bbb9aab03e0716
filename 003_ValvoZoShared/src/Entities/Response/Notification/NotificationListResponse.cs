/*
 * Wraps a list of notifications with the base response status.
 */
using ValvoZo.Shared.Entities.Response.User;

namespace ValvoZo.Shared.Entities.Response.Notification
{
    using System.Collections.Generic;

    public class NotificationListResponse : Response
    {
        public List<NotificationResponse> Result { get; set; }
    }
}
