/*
 * Common base for most responses, carrying the HTTP status code and a message.
 */
namespace ValvoZo.Shared.Entities.Response
{
    using System.Net;
    using ValvoZo.Shared.Model.DTO.Interface;

    public class Response : IDto
    {
        public HttpStatusCode StatusCode { get; set; }

        public string Message { get; set; }
    }
}
