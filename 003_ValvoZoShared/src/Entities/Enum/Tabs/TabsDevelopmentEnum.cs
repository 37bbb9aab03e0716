/*
 * Development tabs with NONE = 0 as the default, so OBJECTIVES, VALUES and CHECKIN are 1 to 3, one
 * above the matching DevelopmentEnum values.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Tabs
{
    public enum TabsDevelopmentEnum
    {
        NONE,
        OBJECTIVES,
        VALUES,
        CHECKIN
    }
}
