/*
 * Contract for results that carry an HTTP status code and a message, both readable and settable.
 */
using System.Net;

namespace ValvoZo.Shared.Model.DTO.Interface
{
    public interface IDto
    {
        HttpStatusCode StatusCode { get; set; }

        string Message { get; set; }
    }
}
