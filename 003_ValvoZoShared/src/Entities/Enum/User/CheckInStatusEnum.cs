/*
 * Check-in states from WAITING = 1 to EXPIRED = 5, so a default 0 matches none.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.User
{
    public enum CheckInStatusEnum
    {
        WAITING = 1,
        DECLINED,
        ACCEPTED,
        CANCELED,
        EXPIRED
    }
}
