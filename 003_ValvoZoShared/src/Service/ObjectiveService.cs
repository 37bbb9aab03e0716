/*
 * Client-side access to the objective endpoints. It covers lists of development and business
 * objectives, a single objective, categories, and the actions that create, edit, comment on or
 * change the status of an objective. Every method sends one request through IHttpService and
 * builds its result with ServiceHelper.PrepareModel. Read methods also run a Mapping method when
 * State is 0, while write methods return a bare Model carrying only the outcome. ISession supplies
 * values that callers do not pass: the direct team id for GetBusinessObjectivesByUserId and the
 * assignment id for PutAM. All members are explicit IObjectiveService implementations.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Objective;
using ValvoZo.Shared.Entities.Response.Objective;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Entities.Model.Project;
using ValvoZo.Shared.Entities.Enum;
using Response = ValvoZo.Shared.Entities.Response.Response;

namespace ValvoZo.Shared.Service
{
    using Model = ValvoZo.Shared.Entities.Model.Model;

    public class ObjectiveService : IObjectiveService
    {
        /// <summary>
        /// Used by every method. Together with _session, this is the only state the class holds,
        /// and readonly keeps both from being reassigned after construction.
        /// </summary>
        private readonly IHttpService _httpService;
        /// <summary>
        /// Read at call time, not cached, so GetBusinessObjectivesByUserId and PutAM see whatever
        /// the session holds when they run.
        /// </summary>
        private readonly ISession _session;

        public ObjectiveService(IHttpService httpService, ISession session)
        {
            _httpService = httpService;
            _session = session;
        }

        /// <summary>
        /// The development list request carries no user argument, unlike GetByUserId, which names
        /// the user explicitly.
        /// </summary>
        async Task<ObjectiveList> IObjectiveService.Get()
        {
            ObjectiveListResponse response = await _httpService.GetAsync<ObjectiveListResponse>(ApisEnum.GetDevelopmentObjectivesList);
            // If State is not 0, the list is returned as prepared, without the objectives from the
            // response.
            ObjectiveList objectiveList = ServiceHelper.PrepareModel<ObjectiveList>(response);

            if (objectiveList.State == 0)
            {
                Mapping.MapToObjectiveList(objectiveList, response);
            }

            return objectiveList;
        }

        /// <summary>
        /// Same flow as Get, pointed at the business objective list. Both reuse MapToObjectiveList,
        /// so both lists share one model type.
        /// </summary>
        async Task<ObjectiveList> IObjectiveService.GetBusinessObjectives()
        {
            ObjectiveListResponse response = await _httpService.GetAsync<ObjectiveListResponse>(ApisEnum.GetBusinessObjectivesList);
            ObjectiveList objectiveList = ServiceHelper.PrepareModel<ObjectiveList>(response);

            if (objectiveList.State == 0)
            {
                Mapping.MapToObjectiveList(objectiveList, response);
            }

            return objectiveList;
        }

        async Task<ObjectiveList> IObjectiveService.GetBusinessObjectivesByUserId()
        {
            // The only argument is the session's CurrentUserDirectTeam.Id, cast to int so that,
            // for example, 57m becomes "57". A null CurrentUserDirectTeam throws before any
            // request is sent.
            ObjectiveListResponse response = await _httpService.GetAsync<ObjectiveListResponse>(ApisEnum.GetBusinessObjectivesListByUserId, ((int)_session.CurrentUserDirectTeam.Id).ToString());
            ObjectiveList objectiveList = ServiceHelper.PrepareModel<ObjectiveList>(response);

            if (objectiveList.State == 0)
            {
                Mapping.MapToObjectiveList(objectiveList, response);
            }

            return objectiveList;
        }

        async Task<ObjectiveList> IObjectiveService.GetNotAttach(long feedbackId, ObjectiveAttachTypeEnum objectiveAttachType, decimal userId)
        {
            // Arguments go in this order: the feedback id, then the attach type as its numeric
            // enum value rather than its name.
            ObjectiveListResponse response = await _httpService.GetAsync<ObjectiveListResponse>(ApisEnum.GetNotAttachObjectivesList,
                                                                                                    feedbackId.ToString(),
                                                                                                    ((int)objectiveAttachType).ToString());
            ObjectiveList objectiveList = ServiceHelper.PrepareModel<ObjectiveList>(response);

            if (objectiveList.State == 0)
            {
                Mapping.MapToObjectiveList(objectiveList, response);
            }

            return objectiveList;
        }

        async Task<ObjectiveList> IObjectiveService.GetNotAttachToPlaylistObject(string objectUrl, decimal userId)
        { 
            // The object URL is sent as Base64 of its UTF-8 bytes rather than as raw text, and it
            // travels as the argument after the user id.
            var objectUrlEncode64 = EncodingBase64Helper.EncodeBase64(Encoding.UTF8, objectUrl);

            ObjectiveListResponse response = await _httpService.GetAsync<ObjectiveListResponse>(ApisEnum.GetNotAttachObjectivesListToPlaylistObject,
                                                                                                    ((int)userId).ToString(),
                                                                                                    objectUrlEncode64);
            ObjectiveList objectiveList = ServiceHelper.PrepareModel<ObjectiveList>(response);

            if (objectiveList.State == 0)
            {
                Mapping.MapToObjectiveList(objectiveList, response);
            }

            return objectiveList;
        }

        /// <summary>
        /// Single-objective lookup. It overloads the parameterless Get, which returns the
        /// development list.
        /// </summary>
        async Task<Objective> IObjectiveService.Get(long id)
        {
            var response = await _httpService.GetAsync<ObjectiveResponse>(ApisEnum.GetObjective, id.ToString());
            // The model is built from the response even when the call fails, so callers check
            // State before reading objective fields.
            var objective = ServiceHelper.PrepareModel<Objective>(response);

            if (objective.State == 0)
            {
                // Copies the one objective's fields from the response into the prepared model.
                Mapping.MapToObjective(objective, response);
            }

            return objective;
        }

        async Task<ObjectiveList> IObjectiveService.GetByUserId(decimal userId)
        {
            // The decimal user id is cast to int before formatting, which drops any fraction
            // toward zero: 12m and 12.9m both give "12".
            var response = await _httpService.GetAsync<ObjectiveListResponse>(ApisEnum.GetDevelopmentObjectiveListByUserId, ((int)userId).ToString());
            var objectiveList = ServiceHelper.PrepareModel<ObjectiveList>(response);

            if (objectiveList.State == 0)
            {
                Mapping.MapToObjectiveList(objectiveList, response);
            }

            return objectiveList;
        }

        /// <summary>
        /// Categories come from their own endpoint and go through Mapping.MapToCategoryList, not
        /// the objective list mapping.
        /// </summary>
        async Task<CategoryList> IObjectiveService.GetCategories()
        {
            var response = await _httpService.GetAsync<CategoryListResponse>(ApisEnum.GetObjectiveCategories);
            var categoryList = ServiceHelper.PrepareModel<CategoryList>(response);

            if (categoryList.State == 0)
            {
                Mapping.MapToCategoryList(categoryList, response);
            }

            return categoryList;
        }

        async Task<Model> IObjectiveService.Accept(long objectiveId)
        {
            // Accept, Archive, Undo and Delete each send only the objective id as a string through
            // a PUT and return the outcome's status.
            var response = await _httpService.PutAsync<Response>(ApisEnum.AcceptObjective, objectiveId.ToString());
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.Done(ActionObjectiveRequest objectiveRequest)
        {
            // Done, Decline and Achieve all take an ActionObjectiveRequest. Done and Decline send
            // it with PUT, while Achieve uses POST.
            var response = await _httpService.PutAsync<Response, ActionObjectiveRequest>(ApisEnum.DoneObjective, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.Archive(long objectiveId)
        {
            var response = await _httpService.PutAsync<Response>(ApisEnum.ArchiveObjective, objectiveId.ToString());
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        /// <summary>
        /// Decline has the same shape as Done; only the endpoint differs.
        /// </summary>
        async Task<Model> IObjectiveService.Decline(ActionObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PutAsync<Response, ActionObjectiveRequest>(ApisEnum.DeclineObjective, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        /// <summary>
        /// PutTM and PutCM forward the DevelopmentObjectiveRequest unchanged and differ only in
        /// endpoint.
        /// </summary>
        async Task<Model> IObjectiveService.PutTM(DevelopmentObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PutAsync<Response, DevelopmentObjectiveRequest>(ApisEnum.PutObjectiveTM, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.PutCM(DevelopmentObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PutAsync<Response, DevelopmentObjectiveRequest>(ApisEnum.PutObjectiveCM, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.PutAM(DevelopmentObjectiveRequest objectiveRequest)
        {
            // Unlike the other edits, the assignment endpoint needs an AssignmentObjectiveRequest.
            // The development fields are copied across, and AssignmentId is taken from the session
            // at call time instead of from the caller.
            var assignmentObjectiveRequest = new AssignmentObjectiveRequest
            {
                ObjectiveId = objectiveRequest.ObjectiveId,
                UserId = objectiveRequest.UserId,
                Title = objectiveRequest.Title,
                Description = objectiveRequest.Description,
                DateDue = objectiveRequest.DateDue,
                AssignmentId = (decimal)_session.AssignmentId
            };

            var response = await _httpService.PutAsync<Response, AssignmentObjectiveRequest>(ApisEnum.PutObjectiveAM, assignmentObjectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        /// <summary>
        /// Creation uses POST. PostDevelopment and PostDevelopmentCM share a request type and
        /// differ only in endpoint.
        /// </summary>
        async Task<Model> IObjectiveService.PostDevelopment(DevelopmentObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PostAsync<Response, DevelopmentObjectiveRequest>(ApisEnum.PostDevelopmentObjective, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.PostDevelopmentCM(DevelopmentObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PostAsync<Response, DevelopmentObjectiveRequest>(ApisEnum.PostDevelopmentObjectiveCM, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        /// <summary>
        /// PostAssignment and PostAssignmentAM take a ready AssignmentObjectiveRequest from the
        /// caller, so, unlike PutAM, nothing here is filled in from the session.
        /// </summary>
        async Task<Model> IObjectiveService.PostAssignment(AssignmentObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PostAsync<Response, AssignmentObjectiveRequest>(ApisEnum.PostAssignmentObjective, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.PostAssignmentAM(AssignmentObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PostAsync<Response, AssignmentObjectiveRequest>(ApisEnum.PostAssignmentObjectiveAM, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.Undo(long objectiveId)
        {
            var response = await _httpService.PutAsync<Response>(ApisEnum.UndoObjective, objectiveId.ToString());
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        /// <summary>
        /// Deletion goes through PUT, the same as Archive and Undo. The returned Model holds only
        /// the outcome.
        /// </summary>
        async Task<Model> IObjectiveService.Delete(long objectiveId)
        {
            var response = await _httpService.PutAsync<Response>(ApisEnum.DeleteObjective, objectiveId.ToString());
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        async Task<Model> IObjectiveService.Achieve(ActionObjectiveRequest objectiveRequest)
        {
            var response = await _httpService.PostAsync<Response, ActionObjectiveRequest>(ApisEnum.AchieveObjective, objectiveRequest);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        /// <summary>
        /// PostCommentAM and PostCommentCM post the same ActionObjectiveRequest type to two
        /// different comment endpoints.
        /// </summary>
        async Task<Model> IObjectiveService.PostCommentAM(ActionObjectiveRequest objectiveComment)
        {
            var response = await _httpService.PostAsync<Response, ActionObjectiveRequest>(ApisEnum.AddAssignmentObjectiveComment, objectiveComment);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }

        /// <summary>
        /// Returns a bare Model; nothing from the response is mapped beyond what PrepareModel
        /// reads.
        /// </summary>
        async Task<Model> IObjectiveService.PostCommentCM(ActionObjectiveRequest objectiveComment)
        {
            var response = await _httpService.PostAsync<Response, ActionObjectiveRequest>(ApisEnum.AddObjectiveComments, objectiveComment);
            var model = ServiceHelper.PrepareModel<Model>(response);

            return model;
        }
    }
}
