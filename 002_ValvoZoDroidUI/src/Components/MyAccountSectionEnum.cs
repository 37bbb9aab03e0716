/*
 * Flags enum of account sections; each value is a separate bit, so sections combine with bitwise
 * OR, e.g. Development | Feedback = 0x0005.
 */
using System;

namespace ValvoZo.Droid.UI.Components
{

    [System.Flags]
    public enum MyAccountSectionEnum
    {
        Development       = 0x0001,
        Assignment        = 0x0002,
        Feedback          = 0x0004,
        Saved             = 0x0008,
        Learning          = 0x0010,
        BusinessObjective = 0x0020,
    }
}
