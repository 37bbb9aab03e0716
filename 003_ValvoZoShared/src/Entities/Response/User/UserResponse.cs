/*
 * A user profile: identity, contact, organisation and language fields, roles, target roles, people
 * manager, objective counts, check-in and visible sections.
 */
namespace ValvoZo.Shared.Entities.Response.User
{
    using System.Collections.Generic;
    using ValvoZo.Shared.Entities.Response.CheckIn;
    using ValvoZo.Shared.Entities.Response.TargetRole;

    public class UserResponse : Response
    {
        /// <summary>
        /// Id is a decimal, unlike the long ids used elsewhere in these responses.
        /// </summary>
        public decimal Id { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string Image { get; set; }

        public string Email { get; set; }

        public string Grade { get; set; }

        public string BusinessUnit { get; set; }

        public string Location { get; set; }

        public string Language { get; set; }

        public string Role { get; set; }

        public List<string> AppRoles { get; set; }

        public List<TargetRoleResponse> TargetRole { get; set; }

        /// <summary>
        /// PeopleManager is itself a UserResponse, so the type nests recursively in the payload.
        /// </summary>
        public UserResponse PeopleManager { get; set; }

        public int CountObjectives { get; set; }

        public int CountObjectivesDone { get; set; }

        public CheckInResponse CheckIn { get; set; }

        public string[] ListSectionsVisible { get; set; }
    }
}
