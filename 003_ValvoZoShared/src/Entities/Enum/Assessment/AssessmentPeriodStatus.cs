/*
 * Three period states, PERIOD_STA_OPENED = 0 through PERIOD_STA_VALIDATED = 2, held by
 * AssessmentPeriod.Status.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Assessment
{
    public enum AssessmentPeriodStatus
    {
        PERIOD_STA_OPENED,
        PERIOD_STA_LOCKED,
        PERIOD_STA_VALIDATED
    }
}
