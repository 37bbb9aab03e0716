/*
 * Delivery formats starting at 1, EMAIL = 1 and PUSH = 2, so a default 0 matches neither.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Notification
{
    public enum NotificationSettingFormatEnum
    {
        EMAIL = 1,
        PUSH
    }
}
