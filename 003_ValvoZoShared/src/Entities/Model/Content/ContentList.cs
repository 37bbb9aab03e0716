/*
 * Groups objectives, feedback, documents and comments in four lists; none of them has an
 * initialiser, so a consumer must check each one for null before it iterates.
 */
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Model.Objective;

namespace ValvoZo.Shared.Entities.Model.Content
{
    public class ContentList : Model
    {
        public List<Objective.Objective> ObjectiveList { get; set; }

        public List<Feedback.Feedback> FeedbackList { get; set; }

        public List<Document> DocumentList { get; set; }

        public List<Comment> CommentList { get; set; }
    }
}
