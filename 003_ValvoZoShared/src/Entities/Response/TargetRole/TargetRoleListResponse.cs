/*
 * Wraps a list of target roles with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.TargetRole
{
    using System.Collections.Generic;

    public class TargetRoleListResponse : Response
    {
        public List<TargetRoleResponse> Result { get; set; }
    }
}
