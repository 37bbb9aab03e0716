/*
 * Fetches the external news list and the external job list through the injected IHttpService and
 * turns each response into a model. Both methods follow one path: GET the response type, let
 * ServiceHelper.PrepareModel build the model from it, and copy the payload with the matching
 * Mapping method only when the model's State is 0.
 */
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.Entities.Model.External.News;
using ValvoZo.Shared.Entities.Response.External.Job;
using ValvoZo.Shared.Entities.Response.External.News;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using System;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service
{
    public class ExternalService : IExternalService
    {
        private readonly IHttpService _httpService;

        public ExternalService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        /// <summary>
        /// Explicit interface implementation, so it can be called only through an IExternalService
        /// reference. A non-zero State returns the prepared model with no news copied into it.
        /// </summary>
        async Task<ExternalNewsList> IExternalService.ListNews()
        {
            ExternalNewsListResponse response = await _httpService.GetAsync<ExternalNewsListResponse>(ApisEnum.GetExternalNews);
            ExternalNewsList externalNewsList = ServiceHelper.PrepareModel<ExternalNewsList>(response);

            if (externalNewsList.State == 0)
            {
                Mapping.MapToExternalNewsList(externalNewsList, response);
            }

            return externalNewsList;
        }

        async Task<ExternalJobList> IExternalService.ListJob()
        {
            ExternalJobListResponse response = await _httpService.GetAsync<ExternalJobListResponse>(ApisEnum.GetExternalJobs);
            ExternalJobList externalJobList = ServiceHelper.PrepareModel<ExternalJobList>(response);

            if (externalJobList.State == 0)
            {
                Mapping.MapToExternalJobList(externalJobList, response);
            }

            return externalJobList;
        }
    }
}
