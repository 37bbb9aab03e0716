/*
 * Sends the check-in calls to the API through the HTTP service and turns each response into a
 * model whose state tells success from failure. Calls about a direct report read DirectTeamUserId
 * from the session when they run, so the caller must set it before approving, declining or listing
 * by user; the own list and cancel need no such id. Lists are filled from the response only on
 * success.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Entities.Request.CheckIn;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.CheckIn;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;

namespace ValvoZo.Shared.Service
{
    /// <summary>
    /// Check-in endpoints. Approve, decline and the list by user act on the direct report whose id
    /// is the session's DirectTeamUserId.
    /// </summary>
    public class CheckInService : ICheckInService
    {
        private readonly IHttpService _httpService;
        /// <summary>
        /// Read on each call rather than copied in the constructor, so a change of direct report
        /// takes effect on the next request.
        /// </summary>
        private readonly ISession _session;

        public CheckInService(IHttpService httpService, ISession session)
        {
            _httpService = httpService;
            _session = session;
        }

        public async Task<Entities.Model.Model> SendCheckInRequest(CheckInRequest checkInRequest)
        {
            var response = await _httpService.PostAsync<Response, CheckInRequest>(ApisEnum.PostCheckIn, checkInRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        /// <summary>
        /// Unlike sending, which posts the body alone, declining puts the body together with the
        /// direct report's id, cast to int and formatted as text.
        /// </summary>
        public async Task<Entities.Model.Model> DeclineCheckIn(CheckInRequest checkInPutRequest)
        {
            var response = await _httpService.PutAsync<Response, CheckInRequest>(ApisEnum.PutCheckInDecline, checkInPutRequest, ((int)_session.DirectTeamUserId).ToString());

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        public async Task<Entities.Model.Model> ApproveCheckIn()
        {
            var response = await _httpService.PutAsync<Response>(ApisEnum.PutCheckInApprove, ((int)_session.DirectTeamUserId).ToString());

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        /// <summary>
        /// Addressed by the check-in's own id, not by a user.
        /// </summary>
        public async Task<Entities.Model.Model> CancelCheckin(long checkinId)
        {
            var response = await _httpService.PutAsync<Response>(ApisEnum.PutCancelCheckIn, checkinId.ToString());

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        public async Task<CheckInList> List()
        {
            return MapList(await _httpService.GetAsync<CheckInListResponse>(ApisEnum.GetCheckInList));
        }

        public async Task<CheckInList> ListByUser()
        {
            return MapList(await _httpService.GetAsync<CheckInListResponse>(ApisEnum.GetCheckInListByUser, ((int)_session.DirectTeamUserId).ToString()));
        }

        /// <summary>
        /// Shared by both lists: PrepareModel sets the state, and only a successful result has its
        /// entries filled from the response; a failed one comes back with its state and no mapped
        /// list.
        /// </summary>
        private static CheckInList MapList(CheckInListResponse response)
        {
            var result = ServiceHelper.PrepareModel<CheckInList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                result.MapToCheckInList(response);
            }

            return result;
        }
    }
}
