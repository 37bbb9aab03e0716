/*
 * Exposes the assignment endpoints through IAssignmentService, forwarding each call to
 * IHttpService and converting the reply with ServiceHelper.PrepareModel. List-style reads share
 * one shape: the reply becomes an AssignmentList, and MapToAssignmentList fills it only when the
 * prepared State is Success; otherwise the unmapped model carries the failure. Project-scoped
 * calls read ProjectId and ProjectName from the session, so the session must hold the current
 * project first. Create, update and project-code calls return only the status-bearing Model.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Assignment;
using ValvoZo.Shared.Entities.Request.Assignment;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.Assignment;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;

namespace ValvoZo.Shared.Service
{
    public class AssignmentService : IAssignmentService
    {
        private readonly IHttpService _httpService;
        private readonly ISession _session;

        public AssignmentService(IHttpService httpService, ISession session)
        {
            _httpService = httpService;
            _session = session;
        }

        async Task<AssignmentList> IAssignmentService.GetByProject()
        {
            // The project name is run through EncodingBase64Helper with UTF-8 before being placed
            // after the project id in the call arguments. PutProjectCode encodes it the same way,
            // so both endpoints receive the name in one form.
            var projectName = EncodingBase64Helper.EncodeBase64(System.Text.Encoding.UTF8, _session.ProjectName);

            var response = await _httpService.GetAsync<AssignmentListResponse>(ApisEnum.GetAllAssignmentsByProjectId, _session.ProjectId, projectName);

            var result = ServiceHelper.PrepareModel<AssignmentList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToAssignmentList(result, response);
            }

            return result;
        }

        /// <summary>
        /// Fetches one assignment by its id and maps it with MapToAssignment rather than the list
        /// mapper.
        /// </summary>
        async Task<Assignment> IAssignmentService.Get(long id)
        {
            var response = await _httpService.GetAsync<AssignmentResponse>(ApisEnum.GetAssignment, id.ToString());

            var result = ServiceHelper.PrepareModel<Assignment>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToAssignment(result, response);
            }

            return result;
        }

        /// <summary>
        /// Calls GetAllAssignments with no route argument; the List(decimal) overload below narrows
        /// the list to one user.
        /// </summary>
        async Task<AssignmentList> IAssignmentService.List()
        {
            var response = await _httpService.GetAsync<AssignmentListResponse>(ApisEnum.GetAllAssignments);

            var result = ServiceHelper.PrepareModel<AssignmentList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToAssignmentList(result, response);
            }

            return result;
        }

        /// <summary>
        /// The decimal userId is cast to int, which drops any fraction and throws OverflowException
        /// outside the int range; for example, 42m becomes "42".
        /// </summary>
        async Task<AssignmentList> IAssignmentService.List(decimal userId)
        {
            var response = await _httpService.GetAsync<AssignmentListResponse>(ApisEnum.GetAllAssignmentsByUserId, ((int)userId).ToString());

            var result = ServiceHelper.PrepareModel<AssignmentList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToAssignmentList(result, response);
            }

            return result;
        }

        async Task<AssignmentList> IAssignmentService.ListInCommon(AssignmentInCommonRequest assignmentInCommonRequest)
        {
            assignmentInCommonRequest.UserId = 1;
            var response = await _httpService.PostAsync<AssignmentListResponse, AssignmentInCommonRequest>(ApisEnum.GetAssignmentsInCommon, assignmentInCommonRequest);

            var result = ServiceHelper.PrepareModel<AssignmentList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToAssignmentList(result, response);
            }

            return result;
        }

        /// <summary>
        /// Posts the request body to the by-user endpoint, and the reply maps through the same list
        /// mapper as the other list calls.
        /// </summary>
        async Task<AssignmentList> IAssignmentService.ListInCommonByUserId(AssignmentInCommonRequest assignmentInCommonRequest)
        {
            var response = await _httpService.PostAsync<AssignmentListResponse, AssignmentInCommonRequest>(ApisEnum.GetAssignmentsInCommonByUserId, assignmentInCommonRequest);

            var result = ServiceHelper.PrepareModel<AssignmentList>(response);

            if (result.State == CallStatusEnum.Success)
            {
                Mapping.MapToAssignmentList(result, response);
            }

            return result;
        }

        async Task<Entities.Model.Model> IAssignmentService.Post(AssignmentRequest assignmentRequest)
        {
            assignmentRequest.Id = 1;
            var response = await _httpService.PostAsync<Response, AssignmentRequest>(ApisEnum.PostAssignment, assignmentRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        async Task<Entities.Model.Model> IAssignmentService.Put(AssignmentRequest assignmentRequest)
        {
            var response = await _httpService.PutAsync<Response, AssignmentRequest>(ApisEnum.PutAssignment, assignmentRequest);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }

        /// <summary>
        /// Arguments go in the order project id, new project code, encoded project name. The reply
        /// is reduced to the status-bearing Model.
        /// </summary>
        async Task<Entities.Model.Model> IAssignmentService.PutProjectCode(string projectCode)
        {
            var projectName = EncodingBase64Helper.EncodeBase64(System.Text.Encoding.UTF8, _session.ProjectName);

            var response = await _httpService.PutAsync<Response>(ApisEnum.PutAssignmentProject, _session.ProjectId, projectCode, projectName);

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }
    }
}
