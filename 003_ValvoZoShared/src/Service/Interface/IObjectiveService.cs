/*
 * Declares the asynchronous objective operations. List queries return ObjectiveList, single
 * lookups return Objective, categories come back as a CategoryList, and the write and state-change
 * calls each return the shared Entities.Model.Model result. Input arrives either as a plain id or
 * as one of three request types: DevelopmentObjectiveRequest, AssignmentObjectiveRequest or
 * ActionObjectiveRequest. The interface itself sets no order in which these calls must be made.
 */
using ValvoZo.Shared.Entities.Model;
using System.Threading.Tasks;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Entities.Request.Objective;
using ValvoZo.Shared.Entities.Model.Objective;

namespace ValvoZo.Shared.Service.Interface
{
	/// <summary>
	/// Calls returning Model are fully qualified. Inside this namespace a bare Model would bind to
	/// the ValvoZo.Shared.Model namespace before any using directive is checked.
	/// </summary>
	public interface IObjectiveService
	{
        Task<ObjectiveList> Get();
        /// <summary>
        /// userId defaults to 1 when omitted, so callers that mean any other user must pass it
        /// explicitly.
        /// </summary>
        Task<ObjectiveList> GetNotAttach(
              long   feedbackId
            , ObjectiveAttachTypeEnum objectiveAttachType
            , decimal userId = 1);
        /// <summary>
        /// Same default of 1 for userId as GetNotAttach; the object is identified by a URL string
        /// rather than a numeric id.
        /// </summary>
        Task<ObjectiveList> GetNotAttachToPlaylistObject(
              string   objectUrl
            , decimal userId = 1);
        /// <summary>
        /// Overloads the parameterless Get: that one returns a list, while this one returns a
        /// single Objective for the given id.
        /// </summary>
        Task<Objective> Get(long id);
        Task<ObjectiveList> GetByUserId(decimal userId);
        Task<CategoryList> GetCategories();

        Task<ValvoZo.Shared.Entities.Model.Model> PutTM(DevelopmentObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> PutCM(DevelopmentObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> PutAM(DevelopmentObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> PostDevelopment(DevelopmentObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> PostDevelopmentCM(DevelopmentObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> PostAssignment(AssignmentObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> PostAssignmentAM(AssignmentObjectiveRequest objectiveRequest);

        Task<ValvoZo.Shared.Entities.Model.Model> Archive(long id);
        Task<ValvoZo.Shared.Entities.Model.Model> Delete(long id);

        /// <summary>
        /// Accept and Undo take only an id, whereas Done, Decline and Achieve below take an
        /// ActionObjectiveRequest.
        /// </summary>
        Task<ValvoZo.Shared.Entities.Model.Model> Accept(long id);
        Task<ValvoZo.Shared.Entities.Model.Model> Undo(long id);
        Task<ValvoZo.Shared.Entities.Model.Model> Done(ActionObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> Decline(ActionObjectiveRequest objectiveRequest);
        Task<ValvoZo.Shared.Entities.Model.Model> Achieve(ActionObjectiveRequest objectiveRequest);

        Task<ObjectiveList> GetBusinessObjectives();
        /// <summary>
        /// Takes no user id, unlike GetByUserId, so which user it covers is decided by the
        /// implementation.
        /// </summary>
        Task<ObjectiveList> GetBusinessObjectivesByUserId();

        /// <summary>
        /// Comment posts reuse ActionObjectiveRequest, the same request type as Done, Decline and
        /// Achieve.
        /// </summary>
        Task<ValvoZo.Shared.Entities.Model.Model> PostCommentCM(ActionObjectiveRequest objectiveComment);

        Task<ValvoZo.Shared.Entities.Model.Model> PostCommentAM(ActionObjectiveRequest objectiveComment);
    }
}
