/*
 * Request pairing an objective id with text Content for an action on it.
 */
namespace ValvoZo.Shared.Entities.Request.Objective
{
    public class ActionObjectiveRequest
    {
        public long ObjectiveId { get; set; }
        public string Content { get; set; }
    }
}
