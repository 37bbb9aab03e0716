/*
 * ProfessionalFamilyList wraps a response of ProfessionalFamily entries, each a named group of
 * target roles with a creation date and a nullable modification date. Id is nullable and
 * TargetRoles has no initializer, so both may be null.
 */
using System;
using System.Collections.Generic;

namespace ValvoZo.Shared.Entities.Model.ProfessionalFamily
{
    public class ProfessionalFamilyList : Model
    {
        public List<ProfessionalFamily> Result { get; set; } = new List<ProfessionalFamily>();
    }

    public class ProfessionalFamily : Model
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public DateTime DateCreation { get; set; }
        public DateTime? DateModification { get; set; }

        public List<TargetRole.TargetRole> TargetRoles { get; set; }
    }
}
