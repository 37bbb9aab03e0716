/*
 * Request submitting an assessment about a user: text, a decimal ReceiverId like User.Id, and
 * Elements holding a nullable short Value and a list of options.
 */
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Request.Assessment
{
	public class AssessmentUserRequest
	{
		public long Id { get; set; }
		public string Content { get; set; }
		public decimal ReceiverId { get; set; }
		public AssessmentUserElementsRequest Elements { get; set; }
	}

	public class AssessmentUserElementsRequest
	{
		public short? Value { get; set; }
		public List<AssessementOptionRequest> Options { get; set; }
	}
}
