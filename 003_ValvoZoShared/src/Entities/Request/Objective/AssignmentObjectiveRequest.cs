/*
 * Objective request extended with the decimal id of an assignment.
 */
namespace ValvoZo.Shared.Entities.Request.Objective
{
    public class AssignmentObjectiveRequest : ObjectiveRequest
    {
        public decimal AssignmentId { get; set; }
    }
}
