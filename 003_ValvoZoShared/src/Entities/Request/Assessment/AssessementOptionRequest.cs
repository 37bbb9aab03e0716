/*
 * Request naming one assessment option by Id with a Duration value.
 */
namespace ValvoZo.Shared.Entities.Request.Assessment
{
	public class AssessementOptionRequest
	{
		public long Id { get; set; }
		public int Duration { get; set; }
	}
}
