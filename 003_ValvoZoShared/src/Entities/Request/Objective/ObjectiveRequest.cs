/*
 * Base objective request with id, user, title, description and due date; DateDue is not nullable,
 * so an unset value is DateTime.MinValue.
 */
using System;

namespace ValvoZo.Shared.Entities.Request.Objective
{
    public class ObjectiveRequest
    {
        public long ObjectiveId { get; set; }
        public decimal UserId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime DateDue { get; set; }
    }
}
