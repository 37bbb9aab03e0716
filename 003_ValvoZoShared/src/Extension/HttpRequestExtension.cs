/*
 * Marks an HTTP request's body as JSON via its Content-Type header; Content must be assigned
 * first.
 */
using System.Net.Http;
using System.Net.Http.Headers;

namespace ValvoZo.Shared.Extension
{
    public static class HttpRequestExtension
    {
        public static void AddContentType(this HttpRequestMessage httpRequestMessage)
        {
            httpRequestMessage.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
        }
    }
}
