/*
 * Three development areas: Objectives = 0, Values = 1, Checkin = 2.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Development
{
    public enum DevelopmentEnum
    {
        Objectives,
        Values,
        Checkin
    }
}
