/*
 * Groups several content lists in one response: objectives, feedback items, documents and
 * comments, each held as its own list beside the base status.
 */
namespace ValvoZo.Shared.Entities.Response.Content
{
    using System.Collections.Generic;
    using ValvoZo.Shared.Entities.Response.Feedback;
    using ValvoZo.Shared.Entities.Response.Objective;

    public class ContentListResponse : Response
    {
        public List<ObjectiveResponse> ObjectiveList { get; set; }

        public List<FeedbackResponse> FeedbackList { get; set; }

        public List<DocumentResponse> DocumentList { get; set; }

        public List<CommentResponse> CommentList {get;set;}
    }
}
