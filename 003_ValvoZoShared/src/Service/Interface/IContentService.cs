/*
 * List and Delete both identify content by a ContentTypeEnum and a long contentId, while Attach
 * takes a single ContentRequest.
 */
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Enum.Content;
using ValvoZo.Shared.Entities.Model;
using ValvoZo.Shared.Entities.Model.Content;
using ValvoZo.Shared.Entities.Request.Content;

namespace ValvoZo.Shared.Service.Interface
{
    public interface IContentService
    {
        Task<ContentList> List(ContentTypeEnum contentType, long contentId, AttachmentTypeEnum attachmentType);
        Task<Entities.Model.Model> Attach(ContentRequest contentRequest);
        /// <summary>
        /// Delete takes attachmentType as a string, whereas List takes AttachmentTypeEnum, so an
        /// enum value must be turned into text before calling Delete.
        /// </summary>
        Task<Entities.Model.Model> Delete(ContentTypeEnum contentType, long contentId, string attachmentType, long attachmentId);
    }
}
