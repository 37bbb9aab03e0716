/*
 * Two lower-case content kinds, objective = 0 and feedback = 1, whose string forms are exactly
 * these lower-case names.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Content
{
    public enum ContentTypeEnum
    {
        objective,
        feedback,
    }
}
