/*
 * Account view kinds with None = 0 as the default, then MyAccount = 1, AssignmentTeam = 2,
 * DirectTeam = 3; the two team values are the reverse of NotificationSettingSectionEnum's, so a
 * numeric cast between the two would swap them.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum AccountViewTypeEnum
    {
        None,
        MyAccount,
        AssignmentTeam,
        DirectTeam
    }
}
