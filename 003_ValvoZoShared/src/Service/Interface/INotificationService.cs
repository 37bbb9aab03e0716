/*
 * Declares notification listing, marking one as read by long id, counting unread, and marking all
 * as read for a type string.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Notification;

namespace ValvoZo.Shared.Service.Interface
{
    public interface INotificationService
    {
        Task<NotificationList> List();
        Task<Entities.Model.Model> Read(long notifId);
        Task<NotificationCount> GetNbUnreadNotifications();
        Task<Entities.Model.Model> MarkAllAsRead(string type);
    }
}
