/*
 * A user-side assessment that adds a nullable numeric value, selectable options and the assessment
 * period.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    using System.Collections.Generic;

    public class AssessmentUserResponse : AssessmentResponse
    {
        public int? Value { get; set; }

        public List<AssessmentOptionResponse> Options { get; set; }

        public AssessmentPeriodResponse Period { get; set; }
    }
}
