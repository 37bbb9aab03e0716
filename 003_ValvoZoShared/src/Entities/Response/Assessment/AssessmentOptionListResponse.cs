/*
 * Wraps a list of assessment options with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    using System.Collections.Generic;

    public class AssessmentOptionListResponse : Response
    {
        public List<AssessmentOptionResponse> Result { get; set; }
    }
}
