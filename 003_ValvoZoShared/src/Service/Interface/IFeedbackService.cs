/*
 * Declares asynchronous feedback reads and writes: listing by type or objective, fetching one
 * item, the last request date between two users, and replies or requests that return the base
 * Model.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Date;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Request.Feedback;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Enum.Feedback;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IFeedbackService
    {
        /// <summary>
        /// userId defaults to null, so List(type) compiles without an id. What a null id selects is
        /// left to the implementation.
        /// </summary>
        Task<FeedbackList> List(FeedbackEnum type, decimal? userId = null);
        Task<FeedbackList> ListNotAttach(long objectiveId);
        Task<Feedback> Get(long feedbackId);
        /// <summary>
        /// LastRequest takes both a sender id and a user id as decimals, in that order.
        /// </summary>
        Task<CustomDateTime> LastRequest(decimal senderId, decimal userId);
        Task<Entities.Model.Model> Decline(ReplyToFeedbackRequest feedbackRequest);
        Task<Entities.Model.Model> Accept(ReplyToFeedbackRequest feedbackRequest);
        Task<Entities.Model.Model> Request(FeedbackRequest feedbackRequest);
        Task<Entities.Model.Model> GiveSpontaneous(FeedbackRequest feedbackRequest);
    }
}
