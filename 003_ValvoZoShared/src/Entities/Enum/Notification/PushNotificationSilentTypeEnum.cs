/*
 * Push silence durations starting at 1: DAY = 1, HOUR = 2, CUSTOM = 3, so 0 matches none.
 */
namespace ValvoZo.Shared.Entities.Enum.Notification
{
    public enum PushNotificationSilentTypeEnum
    {
        DAY = 1,
        HOUR,
        CUSTOM
    }
}
