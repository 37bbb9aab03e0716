/*
 * Request body that carries the device token posted when registering for push notifications.
 */
namespace ValvoZo.Shared.Entities.Request.PushNotification
{
    public class PushNotificationRegisterRequest
    {
        public string Token { get; set; }
    }
}
