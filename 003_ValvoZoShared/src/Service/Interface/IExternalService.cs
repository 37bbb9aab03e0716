/*
 * Declares two parameterless fetches: ListNews returns ExternalNewsList and ListJob returns
 * ExternalJobList.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.External.Job;
using ValvoZo.Shared.Entities.Model.External.News;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IExternalService
    {
        Task<ExternalNewsList> ListNews();
        Task<ExternalJobList> ListJob();
    }
}
