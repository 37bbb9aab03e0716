/*
 * Declares one synchronous call, AskForPushNotification, which returns nothing to the caller.
 */
namespace ValvoZo.Shared.Service.Interface
{
    public interface IPushNotificationService
    {
        void AskForPushNotification();
    }
}
