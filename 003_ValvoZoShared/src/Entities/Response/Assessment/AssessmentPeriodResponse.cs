/*
 * An assessment period with a long id, start and end dates and a status string.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    using System;

    public class AssessmentPeriodResponse : Response
    {
        public long Id { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string Status { get; set; }
    }
}
