/*
 * Gives objective states explicit values 0 to 9, so reordering members leaves their numbers
 * unchanged.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ObjectiveStatus
    {
        None = 0,
        WaitingApproval = 1,
        Approved = 2,
        ApprovedEdit = 3,
        ApprovedDelete = 4,
        WaitingAchievement = 5,
        Achieved = 6,
        Deleted = 7,
        Pending = 8,
        Archived = 9,
    }
}
