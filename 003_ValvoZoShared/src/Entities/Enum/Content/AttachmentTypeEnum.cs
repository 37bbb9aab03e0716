/*
 * Four attachment kinds, Comment through Objective, with implicit values 0 to 3.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Content
{
    public enum AttachmentTypeEnum
    {
        Comment,
        Document,
        Feedback,
        Objective
    }
}
