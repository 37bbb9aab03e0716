/*
 * Flags for what is awaited; None is zero, and CheckIn | TargetRole gives 3.
 */
using System;

namespace ValvoZo.Droid.UI.Fragments.MyAccount.DirectTeam
{

    [Flags]
    internal enum WaitingType
    {
        None = 0,
        CheckIn = 1,
        TargetRole = 2
    }
}
