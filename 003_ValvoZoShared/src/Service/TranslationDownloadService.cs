/*
 * Fetches one language's translations. Only on a 200 OK reply does it swap the global
 * Translation.Instance table for a new TranslateDictionary of the result. On any other status,
 * such as RequestTimeout when the server cannot be reached, the old table stays. Either way,
 * ServiceHelper.PrepareModel turns the reply into a model.
 */
using System.Net;
using System.Threading.Tasks;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;

namespace ValvoZo.Shared.Service
{
    /// <summary>
    /// Downloads a language's texts and makes them the table every translation reads.
    /// </summary>
    public class TranslationDownloadService : ITranslationDownloadService
    {
        private readonly IHttpService _httpService;

        public TranslationDownloadService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        public async Task<Entities.Model.Model> Get(string languageCode)
        {
            var response = await _httpService.GetTranslations(languageCode);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                Translation.Instance.Translations = new TranslateDictionary(response.Result);
            }

            return ServiceHelper.PrepareModel<Entities.Model.Model>(response);
        }
    }
}
