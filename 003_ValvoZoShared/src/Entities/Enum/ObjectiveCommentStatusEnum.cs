/*
 * Eight objective comment states, BLANK = 0 through NONE = 7; the four DECLINE_FOR_ members take
 * the values 2 to 5.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum
{
    public enum ObjectiveCommentStatusEnum
    {
        BLANK,
        ACHIEVE,
        DECLINE_FOR_NEW,
        DECLINE_FOR_EDITED,
        DECLINE_FOR_DELETED,
        DECLINE_FOR_ACHIEVEMENT,
        INVISIBLE,
        NONE
    }
}
