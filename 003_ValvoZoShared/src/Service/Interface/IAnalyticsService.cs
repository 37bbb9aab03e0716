/*
 * Declares analytics fetches in two forms: by a decimal user id, or as My variants that take no id
 * and return the same development and feedback types.
 */
using ValvoZo.Shared.Entities.Model.Analytics;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IAnalyticsService
    {
        Task<AnalyticsDevelopment> GetAnalyticsDevelopment(decimal userId);
        Task<AnalyticsFeedback> GetAnalyticsFeedback(decimal userId);
        Task<AnalyticsDevelopment> GetMyAnalyticsDevelopment();
        Task<AnalyticsFeedback> GetMyAnalyticsFeedback();
    }
}
