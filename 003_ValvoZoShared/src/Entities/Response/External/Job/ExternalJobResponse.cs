/*
 * An external job posting that adds location, country, department, contract type and an update
 * date to the shared external fields.
 */
namespace ValvoZo.Shared.Entities.Response.External.Job
{
    using System;

    public class ExternalJobResponse : ExternalContentResponse
    {
        public string Location { get; set; }

        public string Country { get; set; }

        public string Department { get; set; }

        public string ContracType { get; set; }

        public DateTime UpdatedDate { get; set; }
    }
}
