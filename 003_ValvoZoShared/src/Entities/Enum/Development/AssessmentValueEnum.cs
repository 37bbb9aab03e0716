/*
 * Assessment ratings from None = 0 to Exceptional = 3; AssessmentUser holds one as nullable.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Development
{
    public enum AssessmentValueEnum
    {
        None,
        NeedsAttention,
        Good,
        Exceptional
    }
}
