/*
 * Feedback record mapped to snake_case JSON keys through Newtonsoft.Json attributes, with status,
 * type, request and response texts, the users involved, dates and linked objectives. Clone builds
 * a new Feedback from some of these members; the Sender, Receiver and RequestedBy values are
 * assigned as they are, not rebuilt.
 */
using System;
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Utils;
using Newtonsoft.Json;

namespace ValvoZo.Shared.Entities.Model.Feedback
{
    public class Feedback : Model, Utils.ICloneable
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// FeedbackStatusEnum starts at 1, so a payload without feedback_status leaves 0 here, and
        /// 0 matches no named member.
        /// </summary>
        [JsonProperty("feedback_status")]
        public FeedbackStatusEnum Status { get; set; }

        [JsonProperty("feedback_type")]
        public FeedbackTypeEnum Type { get; set; }

        [JsonProperty("request_text")]
        public string RequestText { get; set; }

        [JsonProperty("response_text")]
        public string ResponseText { get; set; }

        [JsonProperty("sender")]
        public User.User Sender { get; set; }

        [JsonProperty("receiver")]
        public User.User Receiver { get; set; }

        [JsonProperty("requested_by")]
        public User.User RequestedBy { get; set; }

        [JsonProperty("date_creation")]
        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Nullable, so the feedback has no response date until one is set.
        /// </summary>
        [JsonProperty("date_response")]
        public DateTime? DateResponse { get; set; }

        [JsonProperty("nb_objectives")]
        public int NbObjectives { get; set; }

        [JsonProperty("objectives")]
        public IList<Objective.Objective> Objectives { get; set; }

        [JsonProperty("project_name")]
        public string ProjectName { get; set; }

        [JsonProperty("external_name")]
        public string ExternalName { get; set; }

        [JsonProperty("external_mail")]
        public string ExternalMail { get; set; }


        /// <summary>
        /// Copies nine members, Id through DateCreation; DateResponse, NbObjectives, Objectives,
        /// ProjectName, ExternalName and ExternalMail are not set, so in the copy they hold null or
        /// 0.
        /// </summary>
        public object Clone()
        {
            return new Feedback
            {
                Id = this.Id,
                Status = this.Status,
                Type = this.Type,
                RequestText = this.RequestText,
                ResponseText = this.ResponseText,
                Sender = this.Sender,
                Receiver = this.Receiver,
                RequestedBy = this.RequestedBy,
                DateCreation = this.DateCreation,
            };
        }
    }
}
