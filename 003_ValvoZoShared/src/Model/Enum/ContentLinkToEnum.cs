/*
 * Matches ContentLinkEnum member for member, yet converting between the two needs an explicit
 * cast.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ContentLinkToEnum
    {
        Objectives,
        Feedbacks
    }
}
