/*
 * Objective request extended with an int category id for a development objective.
 */
namespace ValvoZo.Shared.Entities.Request.Objective
{
    public class DevelopmentObjectiveRequest : ObjectiveRequest
    {
        public int CategoryId { get; set; }
    }
}
