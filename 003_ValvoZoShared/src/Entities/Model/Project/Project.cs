/*
 * Project describes a project with its manager, date range and user count; ProjectList wraps a
 * flat list, while ProjectListManager groups projects by assignment status.
 */
using ValvoZo.Shared.Entities.Enum.Assignment;
using System;
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.Project
{
    public class Project : Model
    {
        public string Id { get;  set; }
        public string Name { get;  set; }
        public User.User Manager { get;  set; }
        public DateTime StartDate { get;  set; }
        public DateTime EndDate { get;  set; }
        public int NbUsers { get; set; }
    }

    public class ProjectList : Model
	{
		public List<Project> Result { get; set; } = new List<Project>();
	}

    public class ProjectListManager : Model
    {
        /// <summary>
        /// Each status key appears at most once and maps to one list; a status with no entry is
        /// absent, so the indexer throws KeyNotFoundException and TryGetValue returns false.
        /// </summary>
        public Dictionary<AssignmentStatusEnum, List<Project>> Result { get; set; } = new Dictionary<AssignmentStatusEnum, List<Project>>();
    }
}
