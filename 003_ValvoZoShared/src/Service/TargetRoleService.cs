/*
 * Wraps the target-role endpoints behind ITargetRoleService and reads most identifiers from the
 * shared session rather than from method arguments. Reads go through ServiceHelper.PrepareModel
 * and are mapped with Mapping only when State is Success, while writes return the bare status
 * Model. The two single-role reads depend on session users set in UserService.
 * GetTargetRoleForUser uses CurrentUserDirectTeam, which UserService.GetUser stores, and
 * GetTargetRole(int) uses CurrentUser, which UserService.Get stores. Both also use
 * session.TargetRoleId.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.TargetRole;
using ValvoZo.Shared.Entities.Request.TargetRole;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.TargetRole;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using ProfessionalFamilyList = ValvoZo.Shared.Entities.Model.ProfessionalFamily.ProfessionalFamilyList;
using ProfessionalFamilyListResponse = ValvoZo.Shared.Entities.Response.ProfessionalFamily.ProfessionalFamilyListResponse;

namespace ValvoZo.Shared.Service
{
    public class TargetRoleService : ITargetRoleService
    {
        private readonly IHttpService _httpService;
        private readonly ISession _session;

        public TargetRoleService(IHttpService httpService, ISession session)
        {
            _httpService = httpService;
            _session = session;
        }

        async Task<TargetRole> ITargetRoleService.GetTargetRoleForUser(int targetRoleId)
        {
	        // The route arguments are the direct-team user's id cast to int, then the session's
	        // TargetRoleId. Both are read at call time, so the session must already reflect the
	        // user and role being viewed.
	        var response = await _httpService.GetAsync<TargetRoleResponse>(ApisEnum.GetTargetRoleForUser,
		       ((int)_session.CurrentUserDirectTeam.Id).ToString(), _session.TargetRoleId.ToString());

	        var result = ServiceHelper.PrepareModel<TargetRole>(response);

	        if (result.State == CallStatusEnum.Success)
		    {
		        Mapping.MapToTargetRole(result, response);
		    }

		    return result;
		}

		async Task<TargetRole> ITargetRoleService.GetTargetRole(int targetRoleId)
		{
			var response = await _httpService.GetAsync<TargetRoleResponse>(ApisEnum.GetTargetRole, ((int)_session.CurrentUser.Id).ToString(), _session.TargetRoleId.ToString());

			var result = ServiceHelper.PrepareModel<TargetRole>(response);

			if (result.State == CallStatusEnum.Success)
			{
				Mapping.MapToTargetRole(result, response);
			}

			return result;
		}

		/// <summary>
		/// The parameterless overload returns the role catalogue as a ProfessionalFamilyList,
		/// mapped with MapToProfessionalFamilyList, rather than a single TargetRole.
		/// </summary>
		async Task<ProfessionalFamilyList> ITargetRoleService.GetTargetRole()
        {
	        var response = await _httpService.GetAsync<ProfessionalFamilyListResponse>(ApisEnum.GetTargetRoles);

	        var result = ServiceHelper.PrepareModel<ProfessionalFamilyList>(response);

	        if (result.State == CallStatusEnum.Success)
		    {
		        Mapping.MapToProfessionalFamilyList(result,response);
		    }

		    return result;
		}

        async Task<Entities.Model.Model> ITargetRoleService.SelectTargetRole()
        {
	        // Selection sends no body; the chosen role is identified only by session.TargetRoleId
	        // in the route.
	        var response = await _httpService.PutAsync<Response>(ApisEnum.SelectTargetRole, _session.TargetRoleId.ToString());

	        return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
	    }

        async Task<Entities.Model.Model> ITargetRoleService.ApproveTargetRole(decimal userId)
        {
            // Approval is keyed by the user id, cast to int, so a fraction is dropped and values
            // beyond the int range throw OverflowException.
            var response = await _httpService.PutAsync<Response>(ApisEnum.ApproveTargetRole, ((int)userId).ToString());

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }
        async Task<Entities.Model.Model> ITargetRoleService.DeclineTargetRole(TargetRoleReplyRequest targetRoleRequest)
        {
            // Declining sends the reply request as the PUT body.
            var response = await _httpService.PutAsync<Response, TargetRoleReplyRequest>(ApisEnum.DeclineTargetRole, targetRoleRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }
    }
}
