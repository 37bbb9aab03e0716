/*
 * Wraps a list of external job postings with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.External.Job
{
    using System.Collections.Generic;

    public class ExternalJobListResponse : Response
    {
        public List<ExternalJobResponse> Result { get; set; }
    }
}
