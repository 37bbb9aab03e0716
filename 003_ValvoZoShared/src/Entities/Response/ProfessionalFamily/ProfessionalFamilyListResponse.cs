/*
 * Wraps a list of professional families with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.ProfessionalFamily
{
    using System.Collections.Generic;

    public class ProfessionalFamilyListResponse : Response
    {
        public List<ProfessionalFamilyResponse> Result { get; set; }
    }
}
