/*
 * A due-period choice with a string id, a label and a MonthsToAdd count.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    public class AssessmentPeriodDueResponse
    {
        public string Id { get; set; }

        public string Label { get; set; }

        public int MonthsToAdd { get; set; }
    }
}
