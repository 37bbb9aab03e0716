/*
 * Has only Feedback, set to 1, so the default value 0 names no member.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ObjectiveAttachTypeEnum
    {
        Feedback = 1,
    }
}
