/*
 * Ten notification categories numbered 0 (DEVELOPMENT) to 9 (SETTING); Notification.Category
 * stores one, so reordering shifts every later stored value.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Notification
{
    public enum NotificationCategory
    {
        DEVELOPMENT,
        ASSIGNMENT,
        FEEDBACK,
        CHECKIN,
        TARGETROLE,
        RH,
        CONTENT,
        LEARNING,
        SAVEDDOCUMENT,
        SETTING
    }
}
