/*
 * External job posting that adds location, country, department, contract type and an update date
 * to the ExternalContent fields.
 */
using System;

namespace ValvoZo.Shared.Entities.Model.External.Job
{
    public class ExternalJob : ExternalContent
    {
        public string Location { get; set; }

        public string Country { get; set; }

        public string Department { get; set; }

        public string ContracType { get; set; }

        public DateTime UpdatedDate { get; set; }
    }
}
