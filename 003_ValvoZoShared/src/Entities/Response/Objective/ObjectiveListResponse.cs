/*
 * Wraps a list of objectives with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Objective
{
    using System.Collections.Generic;

    public class ObjectiveListResponse : Response
    {
        public List<ObjectiveResponse> Result { get; set; }
    }
}
