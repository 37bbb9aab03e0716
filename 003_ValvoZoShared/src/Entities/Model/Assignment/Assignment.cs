/*
 * Carries one assignment of a user to a project, with manager, status, role, date range and the
 * objectives and assessments attached to it, and AssignmentList wraps several in one response.
 * Both derive from Model, so each also carries Message and State. User, Manager and both lists
 * start as empty instances, so reading them yields null only if null is assigned; Project starts
 * null.
 */
using System;
using System.Collections.Generic;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Enum.Assignment;
using ValvoZo.Shared.Entities.Model.Project;

namespace ValvoZo.Shared.Entities.Model.Assignment
{
	public class Assignment : Model
	{
		public long Id { get; set; }
		public User.User User { get; set; } = new User.User();
        public Project.Project Project { get; set; }
		public User.User Manager { get; set; } = new User.User();
		public AssignmentStatusEnum Status { get; set; }
		public string CurrentRole { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime StartDate { get;  set; }
        public DateTime EndDate { get;  set; }
        public int NbObjectives { get; set; }
        public int NbAssessments { get; set; }
        public List<Objective.Objective> Objectives { get; set; } = new List<Objective.Objective>();
		public List<Assessment.Assessment> Assessments { get; set; } = new List<Assessment.Assessment>();
        public int NbUsers { get; set; }
    }

    public class AssignmentList : Model
	{
		public List<Assignment> Result { get; set; } = new List<Assignment>();
	}
}
