/*
 * Three assessment perspectives with implicit values 0 to 2, with the same member names as
 * FeedbackEnum but a separate type.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Assessment
{
    public enum AssessmentEnum
    {
        AboutMe,
        AboutOther,
        AboutMyTeam
    }
}
