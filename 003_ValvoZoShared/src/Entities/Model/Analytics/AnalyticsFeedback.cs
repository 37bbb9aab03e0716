/*
 * Feedback analytics: the latest Feedback, null unless set, and four integer counts for pending
 * received requests, received, requested and given feedback.
 */
namespace ValvoZo.Shared.Entities.Model.Analytics
{
    public class AnalyticsFeedback : Model
    {
        public Feedback.Feedback LastFeedback { get; set; }

        public int RequestsReceivedPending { get; set; }

        public int Received { get; set; }

        public int Requested { get; set; }

        public int Given { get; set; }
    }
}
