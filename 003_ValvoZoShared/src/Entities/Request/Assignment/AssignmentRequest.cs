/*
 * Request carrying an assignment's id, a project id that is a string like Project.Id, a manager
 * id, a date range and role text.
 */
using System;

namespace ValvoZo.Shared.Entities.Request.Assignment
{
    public class AssignmentRequest
    {
        public long Id { get; set; }
        public string ProjectId { get; set; }
        public long ManagerGlobalId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string AssignmentRole { get; set; }
    }
}
