/*
 * Period lengths held by AssessmentPeriod.Type: QUARTER is 0, the default, and SEMESTER is 1.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Assessment
{
    public enum AssessmentPeriodType
    {
        QUARTER,
        SEMESTER
    }
}
