/*
 * Lists, attaches and deletes content attachments over HTTP. List follows GET, PrepareModel, then
 * Mapping on Success. Attach and Delete return a bare model carrying only the call's status and
 * message. Path arguments are built with ToString, so the enums travel as their names, not their
 * numbers.
 */
using ValvoZo.Shared.Entities.Enum.Content;
using ValvoZo.Shared.Entities.Model.Content;
using ValvoZo.Shared.Entities.Request.Content;
using ValvoZo.Shared.Entities.Response.Content;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Helpers;
using System.Threading.Tasks;

namespace ValvoZo.Shared.Service
{
    public class ContentService : IContentService
    {
        #region Private Properties

        private readonly IHttpService _httpService;

        #endregion

        #region Builder

        public ContentService(IHttpService httpService)
        {
            _httpService = httpService;
        }

        #endregion

        #region Methods

        async Task<ContentList> IContentService.List(ContentTypeEnum contentType, long contentId, AttachmentTypeEnum attachmentType)
        {
            var response = await _httpService.GetAsync<ContentListResponse>(ApisEnum.GetContents, contentType.ToString(), contentId.ToString(), attachmentType.ToString());

            var model = ServiceHelper.PrepareModel<ContentList>(response);

            if (model.State == CallStatusEnum.Success)
            {
                Mapping.MapToContentList(model, response);
            }
			
			return model;
        }

        async Task<Entities.Model.Model> IContentService.Attach(ContentRequest contentRequest)
        {
            // The request object is sent as the POST body, and there is no response payload to
            // map.
            var response = await _httpService.PostAsync<Entities.Response.Response, ContentRequest>(ApisEnum.AttachContent, contentRequest);

            var model = ServiceHelper.PrepareModel<Entities.Model.Model>(response);

            return model;
        }

        async Task<Entities.Model.Model> IContentService.Delete(ContentTypeEnum contentType, long contentId, string attachmentType, long attachmentId)
        {
            // Deletion goes out as a PUT to the DeleteContent endpoint with four path arguments.
            // Unlike the enum that List takes, attachmentType here is a caller-supplied string
            // passed through unchanged.
            var response = await _httpService.PutAsync<Entities.Response.Response>(ApisEnum.DeleteContent, contentType.ToString(), contentId.ToString(), attachmentType, attachmentId.ToString());

            var model = ServiceHelper.PrepareModel<Entities.Model.Model>(response);

            return model;
        }

        #endregion
    }
}
