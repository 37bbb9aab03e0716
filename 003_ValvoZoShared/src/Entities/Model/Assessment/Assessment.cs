/*
 * Base assessment record that links emitter and receiver users to content, dates and a status;
 * AssessmentAssignment and AssessmentUser extend it.
 */
using ValvoZo.Shared.Entities.Enum.Assessment;
using ValvoZo.Shared.Entities.Model.User;
using System;

namespace ValvoZo.Shared.Entities.Model.Assessment
{
    public class Assessment : Model
    {
        public long Id { get; set; }

        public string Content { get; set; }

        public string RequestContent { get; set; }

        public User.User Emitter { get; set; }

        public User.User Receiver { get; set; }

        public DateTime AssessDate { get; set; }

        public DateTime? UpdateDate { get; set; }

        /// <summary>
        /// UpdateDate and RemindDate are nullable and stay null unless set, while AssessDate falls
        /// back to DateTime.MinValue.
        /// </summary>
        public DateTime? RemindDate { get; set; }

        /// <summary>
        /// Status comes from ValvoZo.Shared.Model.Enum, not from the Entities assessment enums.
        /// </summary>
        public ValvoZo.Shared.Model.Enum.AssessmentStatusEnum Status { get; set; }
    }
}
