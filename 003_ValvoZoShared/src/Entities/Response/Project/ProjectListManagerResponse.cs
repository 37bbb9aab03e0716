/*
 * Projects grouped into lists under string keys, with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.Project
{
    using System.Collections.Generic;

    public class ProjectListManagerResponse : Response
    {
        public Dictionary<string, List<ProjectResponse>> Result { get; set; }
    }
}
