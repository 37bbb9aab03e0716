/*
 * One assessment option with a numeric id, a label and its due periods; it does not derive from
 * Response.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    using System.Collections.Generic;

    public class AssessmentOptionResponse
    {
        public int Id { get; set; }

        public string Label { get; set; }

        public List<AssessmentPeriodDueResponse> PeriodDue { get; set; }
    }
}
