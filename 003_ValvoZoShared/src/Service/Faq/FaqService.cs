/*
 * Calls the FAQ endpoints through IHttpService and turns each reply into a model with
 * ServiceHelper.PrepareModel. The question id and the search term are read from ISession, so
 * callers must set them before calling Read, Get or Search. Get and Search also run a Mapping step
 * that fills the model from the response, but only when the model's State is Success.
 */
namespace ValvoZo.Shared.Service.Faq
{
    using System.Threading.Tasks;
    using ValvoZo.Shared.Entities.Model;
    using ValvoZo.Shared.Entities.Model.Faq;
    using ValvoZo.Shared.Entities.Model.Settings;
    using ValvoZo.Shared.Entities.Request.PushNotification;
    using ValvoZo.Shared.Entities.Response.Faq;
    using ValvoZo.Shared.Entities.Response.PushNotification;

    using ValvoZo.Shared.Model.Enum;
    using ValvoZo.Shared.Service.Interface;
    using ValvoZo.Shared.Utils;
    using ValvoZo.Shared.Utils.Helpers;

    public class FaqService : IFaqService
    {
        private readonly IHttpService _httpService;
        private readonly ISession _session;

        public FaqService(IHttpService httpService, ISession session)
        {
            _httpService = httpService;
            _session = session;
        }

        /// <summary>
        /// This is an explicit interface implementation, so these methods can be called only
        /// through an IFaqService reference.
        /// </summary>
        async Task<Model> IFaqService.Read()
        {
            // Sends a PUT with the session's question id as text; the model keeps only what
            // PrepareModel takes from the base response.
            return  ServiceHelper.PrepareModel<Model>(await _httpService.PutAsync<Entities.Response.Response>(ApisEnum.FaqReadQuestion, _session.FaqIdQuestion.ToString()));
        }

        async Task<Entities.Model.Faq.Faq> IFaqService.Get()
        {
            var response = await _httpService.GetAsync<FaqResponse>(ApisEnum.FaqGetQuestion, _session.FaqIdQuestion.ToString());
            var model = ServiceHelper.PrepareModel<Entities.Model.Faq.Faq>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToFaq(model, response);
            }
            return model;
        }

        async Task<FaqList> IFaqService.Search()
        {
            var response = await _httpService.GetAsync<FaqListResponse>(ApisEnum.FaqSearch, _session.FaqSearchTerm);
            var model = ServiceHelper.PrepareModel<FaqList>(response);

            // The Error case and any other state skip mapping and return the model as PrepareModel
            // produced it.
            switch (model.State)
            {
                case CallStatusEnum.Success:
                    Mapping.MapToFaqList(model, response);
                    break;
                case CallStatusEnum.Error:
                    break;
            }
            return model;
        }
    }
}
