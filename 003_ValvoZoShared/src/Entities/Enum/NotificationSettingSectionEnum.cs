/*
 * Setting sections with explicit values MY_ACCOUNT = 1, DIRECT_TEAM = 2, ASSIGNMENT_TEAM = 3, so 0
 * matches none.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum
{
    public enum NotificationSettingSectionEnum
    {
        MY_ACCOUNT = 1,
        DIRECT_TEAM = 2,
        ASSIGNMENT_TEAM = 3
    }
}
