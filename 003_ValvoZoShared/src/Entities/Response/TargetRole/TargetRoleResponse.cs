/*
 * A target role with a name, description, status, family name, user count, dates, last modifier
 * and its objectives.
 */
namespace ValvoZo.Shared.Entities.Response.TargetRole
{
    using System;
    using System.Collections.Generic;
    using ValvoZo.Shared.Entities.Response.Objective;
    using ValvoZo.Shared.Entities.Response.User;

    public class TargetRoleResponse : Response
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Status { get; set; }

        public string Family { get; set; }

        public int UsersCount { get; set; }

        public DateTime DateCreation { get; set; }

        /// <summary>
        /// DateModification and ModifiedBy are left null when the payload omits them.
        /// </summary>
        public DateTime? DateModification { get; set; }

        public UserResponse ModifiedBy { get; set; }

        public List<ObjectiveResponse> Objectives { get; set; }

        /// <summary>
        /// NbObjectives is its own field, kept apart from the Objectives list.
        /// </summary>
        public int NbObjectives { get; set; }
    }
}
