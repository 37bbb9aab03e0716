/*
 * Due period choice with a string Id, a label and a whole number of months to add.
 */
namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class AssessmentPeriodDue : Model
    {
        public string Id { get; set; }
        public string Label { get; set; }

        public int MonthsToAdd { get; set; }
    }
}
