/*
 * Setting subjects numbered from 1, Development = 1 up to Communications = 5, which leaves 0 with
 * no member.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Notification
{
    public enum NotificationSettingSubjectEnum
    {
        Development = 1,
        Assignment,
        Feedback,
        Learnings,
        Communications
    }
}
