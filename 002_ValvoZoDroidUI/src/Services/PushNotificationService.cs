// Stand-in for the device's push-notification registration (Firebase Cloud Messaging): this device has no
// push service, so it gets no device token and there is nothing to register with the backend; it says so on
// standard error. Notifications still reach the user through the notification screen, which reads them from
// the API.
using System;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Droid.Services
{
    public class PushNotificationService : IPushNotificationService
    {
        public void AskForPushNotification()
        {
            Console.Error.WriteLine("Push notifications: this device has no push service, so no token is registered");
        }
    }
}
