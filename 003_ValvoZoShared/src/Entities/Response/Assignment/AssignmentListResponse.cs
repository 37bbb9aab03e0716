/*
 * Wraps a list of assignments with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Assignment
{
    using System.Collections.Generic;

    public class AssignmentListResponse : Response
    {
        public List<AssignmentResponse> Result { get; set; }
    }
}
