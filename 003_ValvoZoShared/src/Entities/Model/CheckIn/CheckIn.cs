/*
 * Describes one check-in sent to a Receiver, with its status, creation time and a nullable
 * AnswerDate; CheckInList wraps several.
 */
using ValvoZo.Shared.Entities.Enum.User;
using ValvoZo.Shared.Entities.Model.User;
using System;
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.CheckIn
{
    public class CheckIn : Model
	{
		public long Id { get; set; }
		public User.User Receiver { get; set; }
		public CheckInStatusEnum Status { get; set; }
        public DateTime CreationDate { get;  set; }
        public DateTime? AnswerDate { get;  set; }
    }

    public class CheckInList : Model
    {
        /// <summary>
        /// Unlike most list wrappers here, Result has no initializer and is null until assigned.
        /// </summary>
        public List<CheckIn> Result { get; set; }
    }
}
