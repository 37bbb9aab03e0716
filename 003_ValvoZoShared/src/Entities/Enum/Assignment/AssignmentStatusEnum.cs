/*
 * Assignment states numbered by declaration order, from OnGoing = 0 to Deleted = 2.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum.Assignment
{
    public enum AssignmentStatusEnum
    {
        OnGoing,
        Finished,
        Deleted
    }
}
