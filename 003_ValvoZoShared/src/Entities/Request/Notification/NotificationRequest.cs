/*
 * Request pairing a notification Id with a short status code.
 */
namespace ValvoZo.Shared.Entities.Request.Notification
{
	public class NotificationRequest
	{
		public long Id { get; set; }
		public short IdStatus { get; set; }
	}
}
