/*
 * One target role with its family name, description, status, dates and linked objectives.
 * UsersCount and NbOjectives are counts set independently of any list, and Objectives has no
 * initializer, so it may be null.
 */
using ValvoZo.Shared.Entities.Enum.User;
using System;
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.TargetRole
{
    public class TargetRole : Model
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public string FamilyName { get; set; }
        public string Description { get; set; }
        public TargetRoleStatusEnum Status { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime? DateModification { get; set; }
        public int UsersCount { get; set; }

        public int NbOjectives { get; set; }

        public List<Objective.Objective> Objectives { get; set; }
    }
}
