/*
 * Feedback perspectives with implicit values 0 to 2, with the same member names as AssessmentEnum.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Feedback
{
    public enum FeedbackEnum
    {
        AboutMe,
        AboutOther,
        AboutMyTeam
    }
}
