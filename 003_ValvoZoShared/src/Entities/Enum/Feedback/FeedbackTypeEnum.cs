/*
 * Feedback origins held by Feedback.Type: InternalFeedback = 0, the default, and ExternalFeedback
 * = 1.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Feedback
{
    public enum FeedbackTypeEnum
    {
        InternalFeedback,
        ExternalFeedback
    }
}
