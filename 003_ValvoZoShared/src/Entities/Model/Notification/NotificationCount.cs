/*
 * Response carrying a single unread-notification count alongside Model's Message and State.
 */
namespace ValvoZo.Shared.Entities.Model.Notification
{
    public class NotificationCount : Model
    {
        public int NbUnread { get; set; }
    }
}
