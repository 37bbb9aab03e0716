/*
 * Base response type: a Message plus a State that starts as UnknownError until set.
 */
using ValvoZo.Shared.Model.Enum;

namespace ValvoZo.Shared.Entities.Model
{
	public class Model
	{
		public string Message { get; set; }
		public CallStatusEnum State { get; set; } = CallStatusEnum.UnknownError; 
	}
}
