/*
 * Wraps a list of FAQ entries with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Faq
{
    using System.Collections.Generic;

    public class FaqListResponse : Response
    {
        public List<FaqResponse> Result { get; set; }
    }
}
