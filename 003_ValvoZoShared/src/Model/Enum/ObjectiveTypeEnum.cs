/*
 * Kinds of objective, numbered from zero: DevelopmentPersonnalized is 0 and Assignment is 4.
 */
namespace ValvoZo.Shared.Model.Enum
{
    public enum ObjectiveTypeEnum
    {
        DevelopmentPersonnalized,
        DevelopmentPredefinedTargetRole,
        DevelopmentPredefinedGrade,
        AnnualContrib,
        Assignment,
    }
}
