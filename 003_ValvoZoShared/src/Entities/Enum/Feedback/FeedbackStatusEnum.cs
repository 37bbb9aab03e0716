/*
 * Feedback states starting at 1, so Pending = 1, Accepted = 2, Declined = 3, and a default 0
 * matches no member.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Feedback
{
    public enum FeedbackStatusEnum
    {
        Pending = 1,
        Accepted,
        Declined
    }
}
