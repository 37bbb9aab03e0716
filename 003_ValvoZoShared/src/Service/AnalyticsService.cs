/*
 * Fetches a user's development and feedback analytics, either for a given user id or for the
 * caller's own account, through the injected HTTP service. Each method follows the same three
 * steps. It sends a GET to an ApisEnum endpoint, then lets ServiceHelper.PrepareModel turn the
 * HTTP status and message into a fresh model. It then runs a Mapping call that copies the payload
 * in only when that state is Success. Callers get a model back even on a failed status, so they
 * must check State before reading its data.
 */
using ValvoZo.Shared.Entities.Model.Analytics;
using ValvoZo.Shared.Entities.Response.Analytics;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service
{
    public class AnalyticsService : IAnalyticsService
    {
        #region Private Properties

        private readonly IHttpService _httpService;

        #endregion

        #region Builder

        public AnalyticsService(IHttpService httpService)
        {
            this._httpService = httpService;
        }

        #endregion

        #region Methods

        async Task<AnalyticsDevelopment> IAnalyticsService.GetAnalyticsDevelopment(decimal userId)
        {
            // The decimal id is cast to int before formatting, which drops any fraction (42.9
            // becomes "42") and throws OverflowException beyond the int range.
            var response = await _httpService.GetAsync<AnalyticsDevelopmentResponse>(ApisEnum.GetDevelopmentAnalytics, ((int)userId).ToString());

            var model = ServiceHelper.PrepareModel<AnalyticsDevelopment>(response);

            // On any other state the model keeps only its status and message; none of the response
            // data is copied.
            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToAnalyticsDevelopment(model, response);
            }
			
			return model;
        }

        async Task<AnalyticsFeedback> IAnalyticsService.GetAnalyticsFeedback(decimal userId)
        {
            var response = await _httpService.GetAsync<AnalyticsFeedbackResponse>(ApisEnum.GetFeedbackAnalytics, ((int)userId).ToString());

            var model = ServiceHelper.PrepareModel<AnalyticsFeedback>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToAnalyticsFeedback(model, response);
            }

			return model;
        }

        async Task<AnalyticsDevelopment> IAnalyticsService.GetMyAnalyticsDevelopment()
        {
            var response = await _httpService.GetAsync<AnalyticsDevelopmentResponse>(ApisEnum.GetMyDevelopmentAnalytics);

            var model = ServiceHelper.PrepareModel<AnalyticsDevelopment>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToAnalyticsDevelopment(model, response);
            }
			
			return model;
        }

        async Task<AnalyticsFeedback> IAnalyticsService.GetMyAnalyticsFeedback()
        {
            var response = await _httpService.GetAsync<AnalyticsFeedbackResponse>(ApisEnum.GetMyFeedbackAnalytics);

            var model = ServiceHelper.PrepareModel<AnalyticsFeedback>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToAnalyticsFeedback(model, response);
            }
			
			return model;
        }

        #endregion
    }
}
