/*
 * Wraps a list of users with the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.User
{
    using System.Collections.Generic;

    public class UserListResponse : Response
    {
        public List<UserResponse> Result { get; set; }
    }
}
