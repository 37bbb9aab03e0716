/*
 * Document metadata; DateModification and Public are nullable, so an unset value stays apart from
 * a default date or false, and Type is free text.
 */
using System;

namespace ValvoZo.Shared.Entities.Model.Content
{
    public class Document : Model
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
