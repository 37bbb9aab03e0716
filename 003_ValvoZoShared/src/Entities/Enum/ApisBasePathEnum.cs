/*
 * Names eighteen API areas, numbered implicitly from 0 (Login) to 17 (Faq), so inserting a member
 * shifts the numeric value of every later one.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum
{
    public enum ApisBasePathEnum
    {
        Login,
        User,
        TargetRole,
        Checkin,
        Feedback,
        Assessment,
        Objective,
        Assignment,
        Project,
        Content,
        Analytics,
        Notification,
        Settings,
        Translation,
        External,
        PushNotifications,
        Maintenance,
        Faq
    }
}
