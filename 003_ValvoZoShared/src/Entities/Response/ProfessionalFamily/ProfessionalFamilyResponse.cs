/*
 * A professional family with a nullable id, a name, a creation date, an optional modification date
 * and its target roles.
 */
namespace ValvoZo.Shared.Entities.Response.ProfessionalFamily
{
    using System;
    using System.Collections.Generic;
    using ValvoZo.Shared.Entities.Response.TargetRole;

    public class ProfessionalFamilyResponse : Response
    {
        /// <summary>
        /// Id is nullable here, unlike most ids in these responses.
        /// </summary>
        public int? Id { get; set; }

        public string Name { get; set; }

        public DateTime DateCreation { get; set; }

        public DateTime? DateModification { get; set; }

        public List<TargetRoleResponse> TargetRoles { get; set; }
    }
}
