/*
 * A check-in for a receiver user, with an enum status, a creation date and a nullable answer date.
 */
namespace ValvoZo.Shared.Entities.Response.CheckIn
{
    using System;
    using ValvoZo.Shared.Entities.Enum.User;
    using ValvoZo.Shared.Entities.Response.User;
    using Newtonsoft.Json;

    public class CheckInResponse : Response
    {
        public long Id { get; set; }
        public UserResponse Receiver { get; set; }
        public CheckInStatusEnum Status { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime? AnswerDate { get; set; }
    }
}
