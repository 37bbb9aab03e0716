// Stand-in for the ValvoZo backend: the ASP.NET Core host. Routes come from the app's own
// Constants.Paths templates; the session is a cookie; replies are the app's response DTOs as JSON.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Utils;

namespace ValvoZo.Api
{
    /// <summary>
    /// The running server. Start it with <see cref="Start"/>; <see cref="Store"/> is what it serves
    /// and <see cref="Reset"/> reloads it from the data file.
    /// </summary>
    public sealed partial class Backend : IDisposable
    {
        private const string Cookie = "VZSESSION";

        /// <summary>Routes that answer without a signed-in session.</summary>
        private static readonly ApisEnum[] Open = { ApisEnum.DefineToken, ApisEnum.Login, ApisEnum.Translation, ApisEnum.PostPlatform, ApisEnum.GetMaintenancePlatform };

        /// <summary>
        /// Routes that still answer during maintenance: the splash screen downloads the texts and
        /// then asks the maintenance state, and the maintenance screen polls it until it ends.
        /// </summary>
        private static readonly ApisEnum[] DuringMaintenance = { ApisEnum.Translation, ApisEnum.PostPlatform, ApisEnum.GetMaintenancePlatform };

        private readonly WebApplication _app;
        private readonly string _dataFile;
        private readonly object _gate = new object();
        private readonly ConcurrentDictionary<string, Session> _sessions = new ConcurrentDictionary<string, Session>();

        public Store Store { get; private set; }

        private Backend(string url, string dataFile)
        {
            _dataFile = dataFile;
            Store = Store.Load(dataFile);
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url.TrimEnd('/'));
            _app = builder.Build();
            MapAccount();
            MapDevelopment();
            MapWork();
        }

        /// <summary>Builds the server on the url (e.g. 003's EndPointProd) over the data file and starts it.</summary>
        public static Backend Start(string url, string dataFile)
        {
            var backend = new Backend(url, dataFile);
            backend._app.StartAsync().GetAwaiter().GetResult();
            return backend;
        }

        /// <summary>
        /// Reloads the store from the data file. Sessions stay signed in and enrolled devices stay
        /// enrolled (the users keep their salts), as a device's caches outlive a reset.
        /// </summary>
        public void Reset()
        {
            lock (_gate)
            {
                var store = Store.Load(_dataFile);
                foreach (var user in store.Users)
                {
                    user.Salt = Store.Users.FirstOrDefault(u => u.Id == user.Id)?.Salt;
                }

                Store = store;
            }
        }

        public Task WaitForShutdown() => _app.WaitForShutdownAsync();

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)_app).Dispose();
        }

        /// <summary>
        /// Maps the template of one ApisEnum: "{n}" in the path becomes the route value "pn", and
        /// "name={n}" in the query becomes query parameter "name"; the handler reads both as Args[n].
        /// </summary>
        private void Map(string verb, ApisEnum api, Func<Call, Response> handler)
        {
            var template = Constants.Paths[api].Split('?');
            var route = Regex.Replace(template[0], @"\{(\d)\}", "{p$1}");
            var query = template.Length > 1 ? template[1].Split('&').Select(p => p.Split('=')).ToDictionary(p => p[1], p => p[0]) : new Dictionary<string, string>();
            _app.MapMethods("/" + route, new[] { verb }, context => Answer(context, api, handler, query));
        }

        private async Task Answer(HttpContext context, ApisEnum api, Func<Call, Response> handler, Dictionary<string, string> query)
        {
            var body = await new StreamReader(context.Request.Body).ReadToEndAsync();
            var args = Enumerable.Range(0, 10).Select(i =>
                context.Request.RouteValues.TryGetValue("p" + i, out var value) ? Uri.UnescapeDataString((string)value)
                : query.TryGetValue("{" + i + "}", out var name) ? (string)context.Request.Query[name] : null).ToArray();
            var session = SessionOf(context);
            Response reply;
            lock (_gate)
            {
                try
                {
                    if (!DuringMaintenance.Contains(api) && Store.Maintenance)
                    {
                        reply = new Response { StatusCode = HttpStatusCode.ServiceUnavailable, Message = Keys.Maintenance };
                    }
                    else
                    {
                        var me = session.UserId == null ? null : Store.Users.FirstOrDefault(u => u.Id == session.UserId);
                        if (me == null && !Open.Contains(api)) throw new ApiError(Keys.NotSignedIn);
                        reply = handler(new Call { Store = Store, Session = session, Me = me, Args = args, Body = body });
                    }
                }
                catch (ApiError error)
                {
                    reply = new Response { StatusCode = (HttpStatusCode)520, Message = error.Message };
                }
            }

            if (reply.StatusCode == 0) reply.StatusCode = HttpStatusCode.OK;
            context.Response.StatusCode = (int)reply.StatusCode;
            context.Response.ContentType = "application/json";
            await context.Response.WriteAsync(JsonConvert.SerializeObject(reply));
        }

        private Session SessionOf(HttpContext context)
        {
            if (context.Request.Cookies.TryGetValue(Cookie, out var id) && _sessions.TryGetValue(id, out var session)) return session;
            session = new Session { Id = Guid.NewGuid().ToString("N") };
            _sessions[session.Id] = session;
            context.Response.Cookies.Append(Cookie, session.Id, new CookieOptions { Path = "/", HttpOnly = true });
            return session;
        }
    }

    internal class Session
    {
        public string Id { get; set; }
        public long? UserId { get; set; }
    }

    /// <summary>One request as a handler sees it.</summary>
    internal class Call
    {
        public Store Store { get; set; }
        public Session Session { get; set; }
        /// <summary>The signed-in user; null only on the open routes.</summary>
        public UserRecord Me { get; set; }
        /// <summary>The template's {n} values, unescaped.</summary>
        public string[] Args { get; set; }
        public string Body { get; set; }

        public T Read<T>() => JsonConvert.DeserializeObject<T>(Body);

        public long Id(int arg) => long.TryParse(Args[arg], out var id) ? id : throw new ApiError(Keys.NotFound);

        public UserRecord UserArg(int arg) => Store.User(Id(arg));
    }
}
