/*
 * Lists five objective change cases: new due date, new objective, deletion, modification and done
 * date.
 */
namespace ValvoZo.Shared.ViewModel.Objective
{
    public enum ObjectiveCaseEnum
    {
        NewDueDate,
        NewObjective,
        Deleted,
        Modification,
        DoneDate
    }
}
