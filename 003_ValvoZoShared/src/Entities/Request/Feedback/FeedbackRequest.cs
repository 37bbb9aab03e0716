/*
 * Feedback request body with a list of sender ids, nullable receiver, objective and assignment
 * ids, content and emails; ReplyToFeedbackRequest answers one existing feedback by id.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Request.Feedback
{
    public class FeedbackRequest
    {
        public List<decimal> SenderId { get; set; }
        public decimal? ReceiverId { get; set; }
        public string Content { get;  set; }
        /// <summary>
        /// Nullable, so these stay null when not given rather than defaulting to zero.
        /// </summary>
        public long? ObjectiveId { get; set; }
        public List<string> Emails { get;  set; }
        public long? AssignmentId { get; set; }
    }

    public class ReplyToFeedbackRequest {
        public long FeedbackId { get; set; }
        public string Content { get; set; }
    }
}
