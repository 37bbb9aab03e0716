/*
 * Holds feedback items in Result, which starts as an empty list.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.Feedback
{
    public class FeedbackList : Model
    {
        public List<Feedback> Result { get; set; } = new List<Feedback>();
    }
}
