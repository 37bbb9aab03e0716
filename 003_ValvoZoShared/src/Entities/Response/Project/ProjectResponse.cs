/*
 * A project with a string id, a name, start and end dates and a user count.
 */
namespace ValvoZo.Shared.Entities.Response.Project
{
    using System;

    public class ProjectResponse : Response
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int NbUsers { get; set; }
    }
}
