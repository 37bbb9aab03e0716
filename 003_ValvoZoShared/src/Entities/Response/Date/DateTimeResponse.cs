/*
 * Returns a single nullable date alongside the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Date
{
    using System;

    public class DateTimeResponse : Response
    {
        public DateTime? Date { get; set; }
    }
}
