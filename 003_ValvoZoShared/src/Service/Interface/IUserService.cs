/*
 * Declares asynchronous user calls: login, user lists with or without a text filter, managed
 * people, single-user lookup, token definition and target-role demands.
 */
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Entities.Request.Login;
using ValvoZo.Shared.Model.Enum;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service.Interface
{
	public interface IUserService
	{
        Task<User> Login(LoginRequest loginRequest);
        Task<UserList> List(string filter);
        Task<ValvoZo.Shared.Entities.Model.Model> GetDemandsTargetRoles();
        /// <summary>
        /// Overloads the parameterless form by adding an explicit decimal user id.
        /// </summary>
        Task<ValvoZo.Shared.Entities.Model.Model> GetDemandsTargetRoles(decimal userId);
        Task<UserList> GetManagedPeople();
        Task<UserList> GetAssignmentTeamManagedPeople();
        Task<UserList> GetManagedPeopleWithFilter(string filter);
        Task<User> GetUser(decimal userId);
        Task<ValvoZo.Shared.Entities.Model.Model> DefineToken(TokenRequest tokenRequest);
        /// <summary>
        /// Takes no argument, unlike GetUser, so which user it returns is left to the
        /// implementation.
        /// </summary>
        Task<User> Get();

    }
}
