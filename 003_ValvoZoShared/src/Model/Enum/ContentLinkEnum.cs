/*
 * Chooses Objectives (0) or Feedbacks (1), the same members and values as ContentLinkToEnum.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ContentLinkEnum
    {
        Objectives,
        Feedbacks
    }
}
