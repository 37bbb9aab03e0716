/*
 * Assessment of a user that adds a rating, the options on offer and the period.
 */
using ValvoZo.Shared.Entities.Enum.Development;
using System.Collections.Generic;
using static ValvoZo.Shared.Model.Enum.AssessmentStatusEnum;

namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class AssessmentUser : Assessment
    {
        /// <summary>
        /// Nullable, so a missing rating (null) is kept apart from an explicit
        /// AssessmentValueEnum.None (0).
        /// </summary>
        public AssessmentValueEnum? Value { get; set; }

        public List<AssessmentOption> Options { get; set; }

        public AssessmentPeriod Period { get; set; }
    }
}
