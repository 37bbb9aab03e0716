/*
 * Feedback direction with explicit values: Request = 0, the default, and Give = 1.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Feedback
{

    public enum RequestFeedbackEnum
    {
        Request = 0,
        Give = 1
    }
}
