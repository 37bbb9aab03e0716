/*
 * Target role states where Accepted = 0 is also the default value, then Pending = 1 and Declined =
 * 2.
 */
namespace ValvoZo.Shared.Entities.Enum.User
{
    public enum TargetRoleStatusEnum
    {
        Accepted,
        Pending,
        Declined
    }
}
