/*
 * Dated assessment period with a title, start and end dates, a status and a type.
 */
using ValvoZo.Shared.Entities.Enum.Assessment;
using System;

namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class AssessmentPeriod : Model
    {
        public long Id { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        /// <summary>
        /// Without a value, Status and Type fall back to their first members, PERIOD_STA_OPENED and
        /// QUARTER.
        /// </summary>
        public AssessmentPeriodStatus Status { get; set; }

        public string Title { get; set; }

        public AssessmentPeriodType Type { get; set; }
    }
}
