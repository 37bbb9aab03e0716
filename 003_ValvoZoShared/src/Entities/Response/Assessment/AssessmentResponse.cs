/*
 * Shared base for assessment payloads: content and request text, emitter and receiver users, dates
 * and status.
 */
namespace ValvoZo.Shared.Entities.Response.Assessment
{
    using System;
    using ValvoZo.Shared.Entities.Response.User;

    /// <summary>
    /// Abstract, so deserialization must target a subclass such as AssessmentAssignmentResponse or
    /// AssessmentUserResponse.
    /// </summary>
    public abstract class AssessmentResponse : Response
    {
        public long Id { get; set; }

        public string Content { get; set; }

        public string RequestContent { get; set; }

        public UserResponse Emitter { get; set; }

        public UserResponse Receiver { get; set; }

        public DateTime AssessDate { get; set; }

        /// <summary>
        /// UpdateDate and RemindDate are nullable, unlike AssessDate, so absent values stay null.
        /// </summary>
        public DateTime? UpdateDate { get; set; }

        public DateTime? RemindDate { get; set; }

        public string Status { get; set; }
    }
}
