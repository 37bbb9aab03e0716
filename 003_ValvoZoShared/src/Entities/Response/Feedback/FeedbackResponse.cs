/*
 * A feedback exchange: request and response text, sender, receiver and requester users, dates,
 * linked objectives, a project name and external contact fields.
 */
namespace ValvoZo.Shared.Entities.Response.Feedback
{
    using System;
    using System.Collections.Generic;
    using ValvoZo.Shared.Entities.Response.Objective;
    using ValvoZo.Shared.Entities.Response.User;

    public class FeedbackResponse : Response
    {
        public long Id { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }

        public string RequestText { get; set; }

        public string ResponseText { get; set; }

        public UserResponse Sender { get; set; }

        public UserResponse Receiver { get; set; }

        public UserResponse RequestedBy { get; set; }

        public DateTime DateCreation { get; set; }

        /// <summary>
        /// DateResponse is nullable while DateCreation is not, so a missing response date stays
        /// null.
        /// </summary>
        public DateTime? DateResponse { get; set; }

        /// <summary>
        /// NbObjectives is carried apart from the Objectives list; nothing here ties it to that
        /// list's length.
        /// </summary>
        public int NbObjectives { get; set; }

        public List<ObjectiveResponse> Objectives { get; set; }

        public string ProjectName { get; set; }

        public string ExternalName { get; set; }

        public string ExternalMail { get; set; }
    }
}
