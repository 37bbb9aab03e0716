/*
 * Base for external items such as jobs and news: title, link, content, summary and creation date.
 */
using System;

namespace ValvoZo.Shared.Entities.Response.External
{
    public class ExternalContentResponse : Response
    {
        public string Title { get; set; }

        public string Link { get; set; }

        public string Content { get; set; }

        public string Summary { get; set; }

        public DateTime CreationDate { get; set; }
    }
}
