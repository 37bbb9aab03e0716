/*
 * Wraps a list of feedback items with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Feedback
{
    using System.Collections.Generic;

    public class FeedbackListResponse : Response
    {
        public List<FeedbackResponse> Result { get; set; }
    }
}
