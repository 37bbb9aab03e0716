/*
 * Development analytics counts: objectives done and total, predefined against personalized, and
 * objectives due this month, all ints that start at 0.
 */
namespace ValvoZo.Shared.Entities.Model.Analytics
{
    public class AnalyticsDevelopment : Model
    {
        public int CountObjectivesDone { get; set; }

        public int CountObjectives { get; set; }

        public int Predefined { get; set; }

        public int Personalized { get; set; }

        public int DueThisMonth { get; set; }
    }
}
