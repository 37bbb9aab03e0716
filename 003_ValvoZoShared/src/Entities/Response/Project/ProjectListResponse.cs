/*
 * Wraps a list of projects with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Project
{
    using System.Collections.Generic;

    public class ProjectListResponse : Response
    {
        public List<ProjectResponse> Result { get; set; }
    }
}
