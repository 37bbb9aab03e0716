/*
 * Four sections numbered by declaration order, DEVELOPMENT = 0 to FEEDBACK = 3.
 */
using System;

namespace ValvoZo.Shared.Entities.Enum
{
    public enum SectionEnum
    {
        DEVELOPMENT,
        BUSINESS,
        ASSIGNMENTS,
        FEEDBACK
    }
}
