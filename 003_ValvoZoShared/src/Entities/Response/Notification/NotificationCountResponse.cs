/*
 * Returns the number of unread notifications with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.Notification
{
    public class NotificationCountResponse : Response
    {
        public int NbUnread { get; set; }
    }
}
