/*
 * Wraps the assessment endpoints of the HTTP service behind IAssessmentService. Each read issues a
 * GET, turns the reply into a model through ServiceHelper.PrepareModel, and copies the payload in
 * with the matching Mapping method only when that model's State is Success. On any other state the
 * model comes back unmapped, so callers must check State before using the data. Write calls return
 * only the prepared Model that carries the call status. Several calls take their route argument
 * from the shared session, either the direct-team user id or the assignment id for the user, so
 * those session values must be set before the calls are made.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Assessment;
using ValvoZo.Shared.Entities.Request.Assessment;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.Assessment;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;

namespace ValvoZo.Shared.Service
{
    /// <summary>
    /// Members are explicit interface implementations, so they can be reached only through an
    /// IAssessmentService reference.
    /// </summary>
    public class AssessmentService : IAssessmentService
    {
        private readonly IHttpService _httpService;
        private readonly ISession _session;

        public AssessmentService(IHttpService httpService, ISession session)
        {
            _httpService = httpService;
            _session = session;
        }

        /// <summary>
        /// Passes no route argument to its endpoint. ListByUserId below calls a different endpoint
        /// with the direct-team user id, but both fill the same AssessmentList shape through
        /// MapToValuesList.
        /// </summary>
        async Task<AssessmentList> IAssessmentService.ListByUser()
        {
            var response = await _httpService.GetAsync<AssessmentUserListResponse>(ApisEnum.GetAllValues);

            var result = ServiceHelper.PrepareModel<AssessmentList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToValuesList(result, response);
            }

            return result;
        }
		async Task<AssessmentPeriod> IAssessmentService.GetCurrentPeriod()
		{
		    // The session's DirectTeamUserId is cast to int before ToString, which drops any
		    // fractional part, so the route carries a plain integer such as "57".
		    var response = await _httpService.GetAsync<AssessmentPeriodResponse>(ApisEnum.GetCurrentPeriod,((int)_session.DirectTeamUserId).ToString());

		    var result = ServiceHelper.PrepareModel<AssessmentPeriod>(response);

		    if (result.State == CallStatusEnum.Success)
		    {
               Mapping.MapToAssessmentPeriod(result,response);
		    }

		    return result;
		}

		async Task<AssessmentOptionList> IAssessmentService.GetValuesOptions()
        {
            var response = await _httpService.GetAsync<AssessmentOptionListResponse>(ApisEnum.GetValuesOptions, ((int)_session.DirectTeamUserId).ToString());

            var result = ServiceHelper.PrepareModel<AssessmentOptionList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToAssessmentOptionList(result, response);
            }

            return result;
        }

        async Task<AssessmentList> IAssessmentService.ListByUserId()
        {
            var response = await _httpService.GetAsync<AssessmentUserListResponse>(ApisEnum.GetAllValuesByUserId, ((int)_session.DirectTeamUserId).ToString());

            var result = ServiceHelper.PrepareModel<AssessmentList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToValuesList(result, response);
            }

            return result;
        }

        async Task<Entities.Model.Model> IAssessmentService.PostToAssignment(AssessmentAssignmentRequest assessmentAssignmentRequest)
        {
            // The assignment id is read from session.AssignmentIdForUser rather than from the
            // request, so that session value must point at the intended assignment before this is
            // called.
            var response = await _httpService.PostAsync<Response, AssessmentAssignmentRequest>(ApisEnum.PostAssessmentAssignment, assessmentAssignmentRequest, _session.AssignmentIdForUser.ToString());

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }


        async Task<Entities.Model.Model> IAssessmentService.PostToUser(AssessmentUserRequest assessmentUserRequest)
        {
            var response = await _httpService.PostAsync<Response, AssessmentUserRequest>(ApisEnum.PostValue, assessmentUserRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        async Task<Entities.Model.Model> IAssessmentService.EditToUser(AssessmentUserRequest assessmentUserRequest)
        {
            var response = await _httpService.PutAsync<Response, AssessmentUserRequest>(ApisEnum.EditValue, assessmentUserRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        /// <summary>
        /// Declining is a PUT of the request body to its endpoint, with no route argument.
        /// </summary>
        async Task<Entities.Model.Model> IAssessmentService.DeclineAssessment(AssessmentAssignmentRequest assessmentAssignmentRequest)
        {
            var response = await _httpService.PutAsync<Response, AssessmentAssignmentRequest>(ApisEnum.DeclineAssessment, assessmentAssignmentRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        /// <summary>
        /// Here the assignment id arrives as a parameter and goes into the route, unlike
        /// PostToAssignment, which reads it from the session.
        /// </summary>
        async Task<Entities.Model.Model> IAssessmentService.RequestAssessment(AssessmentAssignmentRequest assessmentAssignmentRequest, long assignmentId)
        {
            var response = await _httpService.PostAsync<Response, AssessmentAssignmentRequest>(ApisEnum.RequestAssessment, assessmentAssignmentRequest, assignmentId.ToString());

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        /// <summary>
        /// Sends a PUT with no body; the value id in the route is the only data passed.
        /// </summary>
        async Task<Entities.Model.Model> IAssessmentService.PublishValue(long valueId)
        {
            var response = await _httpService.PutAsync<Response>(ApisEnum.PublishValue, valueId.ToString());

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }
    }
}
