/*
 * A document record with a type, title, description, creation date, optional modification date and
 * a nullable public flag.
 */
namespace ValvoZo.Shared.Entities.Response.Content
{
    using System;
    public class DocumentResponse : Response
    {
        public long Id { get; set; }

        public string Type { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public DateTime DateCreation { get; set; }

        public DateTime? DateModification { get; set; }

        public bool? Public { get; set; }
    }
}
