/*
 * Base for external items with title, link, content, summary and creation date; ExternalJob and
 * ExternalNews extend it.
 */
using System;

namespace ValvoZo.Shared.Entities.Model.External
{
    public class ExternalContent : Model
    {
        public string Title { get; set; }

        public string Link { get; set; }

        public string Content { get; set; }

        public string Summary { get; set; }

        public DateTime CreationDate { get; set; }
    }
}
