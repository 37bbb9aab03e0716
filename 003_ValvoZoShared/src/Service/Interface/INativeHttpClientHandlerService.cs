/*
 * Supplies the HttpClientHandler, leaving its configuration entirely to the implementation.
 */
using System.Net.Http;

namespace ValvoZo.Shared.Service.Interface
{
    public interface INativeHttpClientHandlerService
    {
        HttpClientHandler GetHttpClientHandler();
    }
}
