/*
 * Handles login and user lookups for the shared layer and keeps the session's user fields up to
 * date. Login first authenticates and, on success, calls Get, which loads the current user, stores
 * it as session.CurrentUser and fills its unread-notification count from INotificationService.
 * GetUser stores the fetched user as session.CurrentUserDirectTeam, which TargetRoleService later
 * reads. GetDemandsTargetRoles maps its payload onto session.CurrentUser. Every call converts the
 * reply with ServiceHelper.PrepareModel and maps or touches the session only when State is
 * Success.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Entities.Request.Login;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.User;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using User = ValvoZo.Shared.Entities.Model.User.User;
using UserList = ValvoZo.Shared.Entities.Model.User.UserList;

namespace ValvoZo.Shared.Service
{
    public class UserService : IUserService
    {
        private readonly IHttpService _httpService;
        private readonly ISession _session;
        private readonly INotificationService _notificationService;

        public UserService(IHttpService httpService, ISession session, INotificationService notificationService)
        {
            _httpService = httpService;
            _session = session;
            _notificationService = notificationService;
        }

        async Task<Entities.Model.Model> IUserService.DefineToken(TokenRequest tokenRequest)
        {
            // Token definition goes through the HTTP service's own DefineToken method rather than
            // an ApisEnum route, and only the call status comes back.
            var response = await _httpService.DefineToken<Response, TokenRequest>(tokenRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        async Task<User> IUserService.Login(LoginRequest loginRequest)
        {
            // The authentication reply is prepared only for its status. On success, result is
            // replaced entirely by Get's result, so the outcome of that second call is what the
            // caller sees.
            var response = await _httpService.Authenticate<Response, LoginRequest>(loginRequest);

            var result = ServiceHelper.PrepareModel<User>(response);

            if (result.State == CallStatusEnum.Success)
            {
                // Calls the public Get directly, which is why Get is a public member rather than
                // an explicit interface implementation.
                result = await Get();
            }

            return result;
        }

        public async Task<User> Get()
        {
            var response = await _httpService.GetAsync<UserResponse>(ApisEnum.GetCurrentUser);

            var result = ServiceHelper.PrepareModel<User>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToUser(result, response);
                // The session is set before the notification call, so the count below is written
                // through session.CurrentUser. If the request fails, the session keeps whatever
                // user it held before.
                _session.CurrentUser = result;

                // This is a further request after the user loads, so one successful Login makes
                // three round trips: authenticate, current user, unread count.
                var nbNotification = await _notificationService.GetNbUnreadNotifications();
                _session.CurrentUser.NbNotifications = nbNotification.NbUnread;
            }

            return result;
        }

        public async Task<User> GetUser(decimal userId)
        {
            var response = await _httpService.GetAsync<UserResponse>(ApisEnum.GetUser, ((int)userId).ToString());

            var result = ServiceHelper.PrepareModel<User>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToUser(result, response);
                // The user is stored as the direct-team user, not as CurrentUser.
                // TargetRoleService.GetTargetRoleForUser later reads its Id.
                _session.CurrentUserDirectTeam = result;
            }

            return result;
        }

        public async Task<UserList> List(string filter)
        {
            // The filter string is passed as a route argument unchanged.
            // GetManagedPeopleWithFilter passes its filter the same way to a different endpoint.
            var response = await _httpService.GetAsync<UserListResponse>(ApisEnum.GetUsers, filter);

            var result = ServiceHelper.PrepareModel<UserList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToUserList(result, response);
            }

            return result;
        }

        async Task<UserList> IUserService.GetManagedPeople()
        {
            // Managed people come from an endpoint with no route argument.
            // GetAssignmentTeamManagedPeople below has the same shape against its own endpoint.
            var response = await _httpService.GetAsync<UserListResponse>(ApisEnum.GetManagedPeople);
            var result = ServiceHelper.PrepareModel<UserList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToUserList(result, response);
            }

            return result;
        }

		async Task<UserList> IUserService.GetAssignmentTeamManagedPeople()
		{
			var response = await _httpService.GetAsync<UserListResponse>(ApisEnum.GetAssignmentTeamManagedPeople);
			var result = ServiceHelper.PrepareModel<UserList>(response);

			if (result.State == CallStatusEnum.Success)
			{
				Mapping.MapToUserList(result, response);
			}

			return result;
		}


		async Task<UserList> IUserService.GetManagedPeopleWithFilter(string filter)
        {
            var response = await _httpService.GetAsync<UserListResponse>(ApisEnum.GetManagedPeopleWithFilter, filter);
            var result = ServiceHelper.PrepareModel<UserList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToUserList(result, response);
            }

            return result;
        }
        async Task<Entities.Model.Model> IUserService.GetDemandsTargetRoles()
        {
            var response = await _httpService.GetAsync<Entities.Response.TargetRole.TargetRoleListResponse>(ApisEnum.GetDemandsTargetRoles);
            // Here the prepared model is the plain Model type, so it carries only the call status.
            var result = ServiceHelper.PrepareModel<Entities.Model.Model>(response);
            if (result.State == CallStatusEnum.Success)
            {
                // Mapping writes the target-role list onto session.CurrentUser, not onto result,
                // so CurrentUser must already have been loaded by Get or Login.
                Mapping.MapToTargetRole(_session.CurrentUser, response.Result);
            }
            return result;
        }

        async Task<Entities.Model.Model> IUserService.GetDemandsTargetRoles(decimal userId)
        {
            var response = await _httpService.GetAsync<Entities.Response.TargetRole.TargetRoleListResponse>(ApisEnum.GetDemandsTargetRoles);
            var result = ServiceHelper.PrepareModel<Entities.Model.Model>(response);

            return result;
        }
    }
}
