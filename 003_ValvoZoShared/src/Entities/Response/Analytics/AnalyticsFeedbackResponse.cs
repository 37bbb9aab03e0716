/*
 * Feedback analytics: the most recent feedback item plus counts of pending received requests and
 * of received, requested and given feedback.
 */
namespace ValvoZo.Shared.Entities.Response.Analytics
{
    using ValvoZo.Shared.Entities.Response.Feedback;

    public class AnalyticsFeedbackResponse : Response
    {
        public FeedbackResponse LastFeedback { get; set; }

        public int RequestsReceivedPending { get; set; }

        public int Received { get; set; }

        public int Requested { get; set; }

        public int Given { get; set; }
    }
}
