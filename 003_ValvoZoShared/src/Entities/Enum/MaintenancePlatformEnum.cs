/*
 * Maintenance platform keys: MAINTENANCE_IOS = 0, the default, and MAINTENANCE_ANDROID = 1.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum
{
    public enum MaintenancePlatformEnum
    {
        MAINTENANCE_IOS,
        MAINTENANCE_ANDROID
    }
}
