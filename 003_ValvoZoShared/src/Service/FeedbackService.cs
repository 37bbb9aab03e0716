/*
 * Reads and acts on feedback through the injected HTTP service: listing, fetching one item,
 * finding when a request was last sent between two users, and replying to, requesting or giving
 * feedback. Read methods issue a GET, let ServiceHelper.PrepareModel set State and Message from
 * the response, and run the matching Mapping method only on Success. Write methods send a request
 * object by PUT or POST and return a plain model with just status and message. Enum and id
 * arguments go into the path as integers, so FeedbackEnum values travel as numbers, not names.
 */
using ValvoZo.Shared.Entities.Enum.Feedback;
using ValvoZo.Shared.Entities.Model.Date;
using ValvoZo.Shared.Entities.Model.Feedback;
using ValvoZo.Shared.Entities.Request.Feedback;
using ValvoZo.Shared.Entities.Response.Date;
using ValvoZo.Shared.Entities.Response.Feedback;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service
{
    public class FeedbackService : IFeedbackService
    {
        #region Private Properties

        private readonly IHttpService _httpService;

        #endregion

        #region Builder

        public FeedbackService(IHttpService httpService)
        {
            this._httpService = httpService;
        }

        #endregion

        #region Methods

        async Task<FeedbackList> IFeedbackService.List(FeedbackEnum type, decimal? userId)
        {
            // Declared up front so both endpoint branches assign the same variable before the
            // shared PrepareModel step.
            FeedbackListResponse response = null;

            // The null check must come first, because casting a null decimal? to int throws
            // InvalidOperationException. Without a user, the endpoint takes only the type. With
            // one, the user id comes before the type: userId 7 and type value 2 give the arguments
            // "7", "2".
            if (userId == null)
            {
                response = await _httpService.GetAsync<FeedbackListResponse>(ApisEnum.GetFeedbacks, ((int)type).ToString());
            }
            else
            {
                response = await _httpService.GetAsync<FeedbackListResponse>(ApisEnum.GetFeedbacksForUser, ((int)userId).ToString(), ((int)type).ToString());
            }

            var model = ServiceHelper.PrepareModel<FeedbackList>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToFeedbackList(model, response);
            }

			return model;
        }

        /// <summary>
        /// Lists feedback not attached to the given objective, mapped through the same
        /// MapToFeedbackList as List.
        /// </summary>
        async Task<FeedbackList> IFeedbackService.ListNotAttach(long objectiveId)
        {
            var response = await _httpService.GetAsync<FeedbackListResponse>(ApisEnum.GetFeedbacksNotAttach, objectiveId.ToString());

            var model = ServiceHelper.PrepareModel<FeedbackList>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToFeedbackList(model, response);
            }

			return model;
        }

        async Task<Feedback> IFeedbackService.Get(long feedbackId)
        {
            var response = await _httpService.GetAsync<FeedbackResponse>(ApisEnum.GetFeedback, feedbackId.ToString());

            var model = ServiceHelper.PrepareModel<Feedback>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToFeedback(model, response);
            }

			return model;
        }

        /// <summary>
        /// Returns a CustomDateTime built from a DateTimeResponse. Both ids are truncated to int,
        /// so any fractional part is dropped.
        /// </summary>
        async Task<CustomDateTime> IFeedbackService.LastRequest(decimal senderId, decimal receiverId)
        {
            var response = await _httpService.GetAsync<DateTimeResponse>(ApisEnum.GetLastRequestFeedback, ((int)senderId).ToString(), ((int)receiverId).ToString());

            var model = ServiceHelper.PrepareModel<CustomDateTime>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToDateTime(model, response);
            }

			return model;
        }

        async Task<Entities.Model.Model> IFeedbackService.Accept(ReplyToFeedbackRequest feedbackRequest)
        {
            // Accept and Decline send the same ReplyToFeedbackRequest body by PUT and differ only
            // in endpoint.
            var response = await _httpService.PutAsync<Entities.Response.Response, ReplyToFeedbackRequest>(ApisEnum.AcceptFeedback, feedbackRequest);

            var model = ServiceHelper.PrepareModel<Entities.Model.Model>(response);
			
			return model;
        }

        async Task<Entities.Model.Model> IFeedbackService.Decline(ReplyToFeedbackRequest feedbackRequest)
        {
            var response = await _httpService.PutAsync<Entities.Response.Response, ReplyToFeedbackRequest>(ApisEnum.DeclineFeedback, feedbackRequest);

            var model = ServiceHelper.PrepareModel<Entities.Model.Model>(response);
			
			return model;
        }

        async Task<Entities.Model.Model> IFeedbackService.Request(FeedbackRequest feedbackRequest)
        {
            // Request and GiveSpontaneous post the same FeedbackRequest type to different
            // endpoints, and nothing is mapped back.
            var response = await _httpService.PostAsync<Entities.Response.Response, FeedbackRequest>(ApisEnum.RequestFeedback, feedbackRequest);

            var model = ServiceHelper.PrepareModel<Entities.Model.Model>(response);
			
			return model;
        }

        async Task<Entities.Model.Model> IFeedbackService.GiveSpontaneous(FeedbackRequest feedbackRequest)
        {
            var response = await _httpService.PostAsync<Entities.Response.Response, FeedbackRequest>(ApisEnum.GiveSpontaneousFeedback, feedbackRequest);

            var model = ServiceHelper.PrepareModel<Entities.Model.Model>(response);
			
			return model;
        }

        #endregion
    }
}
