/*
 * Categorises objectives, with None as 0 and the other eight members as 1 to 8.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ObjectiveCategoryEnum
    {
        None,
        Domain,
        Leadership,
        SoftSkill,
        Technical,
        TargetRole,
        Grade,
        Consultant,
        Design,
    }
}
