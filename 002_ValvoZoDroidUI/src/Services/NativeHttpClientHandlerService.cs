using System.Net;
using System.Net.Http;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Droid.Services
{
    /// <summary>
    /// One handler for the app, whose cookie container keeps the session cookie the server sets.
    /// </summary>
    public class NativeHttpClientHandlerService : INativeHttpClientHandlerService
    {
        private readonly HttpClientHandler _handler = new HttpClientHandler { UseCookies = true, CookieContainer = new CookieContainer() };

        public HttpClientHandler GetHttpClientHandler()
        {
            return _handler;
        }
    }
}
