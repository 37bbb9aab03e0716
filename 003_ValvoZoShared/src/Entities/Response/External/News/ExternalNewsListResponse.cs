/*
 * Wraps a list of external news items with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.External.News
{
    using System.Collections.Generic;
    public class ExternalNewsListResponse : Response
    {
        public List<ExternalNewsResponse> Result { get; set; }
    }
}
