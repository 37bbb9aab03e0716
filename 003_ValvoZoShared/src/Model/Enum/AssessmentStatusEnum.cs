/*
 * Lists assessment states ASSESS_STA_REQUESTED through ASSESS_STA_DELETED, numbered 0 to 7 in
 * declared order.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum AssessmentStatusEnum
    {
        ASSESS_STA_REQUESTED,
        ASSESS_STA_RECEIVED,
        ASSESS_STA_DECLINED,
        ASSESS_STA_NEW,
        ASSESS_STA_PENDING,
        ASSESS_STA_TO_PUBLISH,
        ASSESS_STA_PUBLISHED,
        ASSESS_STA_DELETED
    }
}
