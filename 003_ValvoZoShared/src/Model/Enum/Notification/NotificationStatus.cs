/*
 * Marks a notification Read (0) or UnRead (1), so the default value is Read.
 */
namespace ValvoZo.Shared.Model.Enum.Notification
{
    public enum NotificationStatus
    {
        Read,
        UnRead
    }
}
