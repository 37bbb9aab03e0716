/*
 * A list of assessments together with a ShowAssessValue flag, on top of the base status.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    using System.Collections.Generic;

    public class AssessmentUserListResponse : Response
    {
        public List<AssessmentUserResponse> Assessments { get; set; }

        public bool ShowAssessValue { get; set; }
    }
}
