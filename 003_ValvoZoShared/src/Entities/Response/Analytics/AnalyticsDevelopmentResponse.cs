/*
 * Objective counts for analytics: total, done, predefined, personalized and due this month,
 * alongside the base status and message.
 */
namespace ValvoZo.Shared.Entities.Response.Analytics
{
    public class AnalyticsDevelopmentResponse : Response
    {
        public int CountObjectivesDone { get; set; }

        public int CountObjectives { get; set; }

        public int CountPredefinedObjectives { get; set; }

        public int CountPersonalizedObjectives { get; set; }

        public int CountDueThisMonthObjectives { get; set; }
    }
}
