/*
 * Request body that picks a predefined push-notification interval by its numeric id.
 */
namespace ValvoZo.Shared.Entities.Request.PushNotification
{
    public class PushNotificationPredefinedRequest
    {
        public int IdPushInterval { get; set; }
    }
}
