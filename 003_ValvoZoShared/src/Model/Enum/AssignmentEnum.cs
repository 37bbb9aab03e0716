/*
 * Chooses Objectives, Assessments or None. None is 2, so default(AssignmentEnum) is Objectives.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum AssignmentEnum
    {
        Objectives,
        Assessments,
        None
    }
}
