/*
 * Request body pairing an Id with text Content for an assignment assessment.
 */
namespace ValvoZo.Shared.Entities.Request.Assessment
{
	public class AssessmentAssignmentRequest
	{
		public long Id { get; set; }
		public string Content { get; set; }
	}
}
