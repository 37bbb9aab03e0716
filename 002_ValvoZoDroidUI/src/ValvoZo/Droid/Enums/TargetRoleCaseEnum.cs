/*
 * Four target-role cases, from one pending to none, numbered 0 to 3.
 */
namespace ValvoZo.Droid.Enums
{
    public enum TargetRoleCaseEnum
    {
        OnePending,
        OneAccepted,
        PendingAndAccepted,
        NoTargetRole
    }
}
