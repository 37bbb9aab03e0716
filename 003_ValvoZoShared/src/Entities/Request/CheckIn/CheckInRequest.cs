/*
 * Request body holding only the message text for a check-in.
 */
namespace ValvoZo.Shared.Entities.Request.CheckIn
{
    public class CheckInRequest
    {
        public string Message { get;  set; }
    }
}
