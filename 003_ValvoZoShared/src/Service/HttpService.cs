/*
 * Turns API calls into HTTP requests on one shared HttpClient. Every public method picks a verb
 * and a URL and ends in SendAsync, which sends any body as JSON and returns the reply as a DTO of
 * the requested type. BuildUrl makes each URL from the production endpoint and an escaped path
 * template, except DefineToken's, which uses the token endpoint. Each DTO type needs a
 * parameterless constructor so that empty, unreadable and failed replies can still yield one.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ValvoZo.Shared.Entities.Response.Translation;
using ValvoZo.Shared.Extension;
using ValvoZo.Shared.Model.DTO.Interface;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Shared.Service
{
    /// <summary>
    /// Sends the API calls as JSON to the configured endpoint, on the platform's handler, which
    /// keeps the session cookie. The reply's HTTP status becomes the DTO's StatusCode; when the
    /// server cannot be reached a new DTO with RequestTimeout is returned instead of throwing.
    /// </summary>
    public class HttpService : IHttpService
    {
        private readonly IConfigurationService _configurationService;
        /// <summary>
        /// Created once per service and reused for every request, so connections and the handler's
        /// state carry from call to call.
        /// </summary>
        private readonly HttpClient _httpClient;

        public HttpService(IConfigurationService configurationService, INativeHttpClientHandlerService nativeHttpClientHandlerService)
        {
            _configurationService = configurationService;
            _httpClient = new HttpClient(nativeHttpClientHandlerService.GetHttpClientHandler());
        }

        public Task<TranslationResponse> GetTranslations(string language)
        {
            return GetAsync<TranslationResponse>(ApisEnum.Translation, language);
        }

        public Task<T> Authenticate<T, R>(R content) where T : IDto, new()
        {
            return PostAsync<T, R>(ApisEnum.Login, content);
        }

        public Task<T> DefineToken<T, R>(R content) where T : IDto, new()
        {
            // The token path is appended as it stands, with no string.Format and no escaping, so
            // any braces in it stay literal.
            return SendAsync<T>(HttpMethod.Post, _configurationService.EndPointToken + Constants.Paths[ApisEnum.DefineToken], content);
        }

        public Task<T> GetAsync<T>(ApisEnum apisEnum, params string[] paths) where T : IDto, new()
        {
            return SendAsync<T>(HttpMethod.Get, BuildUrl(apisEnum, paths), null);
        }

        public Task<T> PostAsync<T, R>(ApisEnum apisEnum, R content, params string[] paths) where T : IDto, new()
        {
            return SendAsync<T>(HttpMethod.Post, BuildUrl(apisEnum, paths), content);
        }

        public Task<T> PostAsync<T>(ApisEnum apisEnum, params string[] paths) where T : IDto, new()
        {
            return SendAsync<T>(HttpMethod.Post, BuildUrl(apisEnum, paths), null);
        }

        public Task<T> PutAsync<T, R>(ApisEnum apisEnum, R content, params string[] paths) where T : IDto, new()
        {
            return SendAsync<T>(HttpMethod.Put, BuildUrl(apisEnum, paths), content);
        }

        public Task<T> PutAsync<T>(ApisEnum apisEnum, params string[] paths) where T : IDto, new()
        {
            return SendAsync<T>(HttpMethod.Put, BuildUrl(apisEnum, paths), null);
        }

        /// <summary>
        /// Each path argument is escaped, so Base64 values holding '/' or '+' stay one segment.
        /// </summary>
        private string BuildUrl(ApisEnum apisEnum, string[] paths)
        {
            // Example: the template "/x/{0}" with the argument "a/b+c" gives ".../x/a%2Fb%2Bc",
            // and a null argument gives an empty segment. If the template names more arguments
            // than were given, string.Format throws FormatException. Because BuildUrl runs before
            // SendAsync, the caller gets that exception directly, not through the returned task.
            return _configurationService.EndPointProd + string.Format(Constants.Paths[apisEnum], paths.Select(p => (object)Uri.EscapeDataString(p ?? string.Empty)).ToArray());
        }

        private async Task<T> SendAsync<T>(HttpMethod method, string url, object content) where T : IDto, new()
        {
            using (var request = new HttpRequestMessage(method, url))
            {
                if (content != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(content), Encoding.UTF8);
                    request.AddContentType();
                }

                try
                {
                    using (var response = await _httpClient.SendAsync(request))
                    {
                        var body = await response.Content.ReadAsStringAsync();
                        T result;
                        try
                        {
                            // A blank body, or malformed JSON in the catch below, gives a default
                            // DTO instead of an exception.
                            result = string.IsNullOrWhiteSpace(body) ? new T() : JsonConvert.DeserializeObject<T>(body);
                        }
                        catch (JsonException)
                        {
                            result = new T();
                        }

                        // StatusCode is set after deserializing, so the real HTTP status replaces
                        // any StatusCode in the body. A 404 with an HTML body still comes back as
                        // a DTO holding 404.
                        result.StatusCode = response.StatusCode;
                        return result;
                    }
                }
                catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
                {
                    return new T { StatusCode = HttpStatusCode.RequestTimeout };
                }
            }
        }
    }
}
