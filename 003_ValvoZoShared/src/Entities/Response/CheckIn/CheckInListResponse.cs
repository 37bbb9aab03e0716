/*
 * Wraps a list of check-ins with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.CheckIn
{
    using System.Collections.Generic;

    public class CheckInListResponse : Response
    {
        public List<CheckInResponse> Result { get; set; }
    }
}
