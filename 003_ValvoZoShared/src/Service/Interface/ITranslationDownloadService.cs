/*
 * Declares one asynchronous call that fetches translations for a language code and returns the
 * shared Model result.
 */
using ValvoZo.Shared.Entities.Model;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Request.Objective;

namespace ValvoZo.Shared.Service.Interface
{
    public interface ITranslationDownloadService
    {
        Task<ValvoZo.Shared.Entities.Model.Model> Get(string languageCode);
    }
}
