/*
 * An assignment that links a user, a manager and a project, with status, current role, dates,
 * objectives and assessments.
 */
namespace ValvoZo.Shared.Entities.Response.Assignment
{
    using System;
    using System.Collections.Generic;
    using ValvoZo.Shared.Entities.Response.Assessment;
    using ValvoZo.Shared.Entities.Response.Objective;
    using ValvoZo.Shared.Entities.Response.Project;
    using ValvoZo.Shared.Entities.Response.User;

    public class AssignmentResponse : Response
    {
        public long Id { get; set; }

        public UserResponse User { get; set; }

        public UserResponse Manager { get; set; }

        public ProjectResponse Project { get; set; }

        public string Status { get; set; }

        public string CurrentRole { get; set; }

        public DateTime CreationDate { get; set; }

        /// <summary>
        /// StartDate and EndDate are non-nullable, so missing values default to DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public List<ObjectiveResponse> Objectives { get; set; }

        /// <summary>
        /// NbObjectives is sent separately from Objectives; nothing here keeps the two in step.
        /// </summary>
        public int NbObjectives { get; set; }

        public List<AssessmentAssignmentResponse> Assessments { get; set; }

        /// <summary>
        /// Like NbObjectives, NbAssessments is independent of the Assessments list.
        /// </summary>
        public int NbAssessments { get; set; }

        public int NbUser { get; set; }
    }
}
