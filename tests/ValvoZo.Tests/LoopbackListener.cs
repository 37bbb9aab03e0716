/*
 * Runs an HttpListener on a free loopback port, with a background loop that records each request
 * in Requests and answers with what the test's Reply delegate returns for it. CreateHttpService
 * aims the app's HttpService at BaseUrl, so tests can call through the real client and then
 * inspect what arrived. Dispose closes the listener, which ends the loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading.Tasks;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Tests
{
    /// <summary>
    /// A loopback HTTP listener that records each request and answers with the reply the test gives.
    /// </summary>
    public sealed class LoopbackListener : IDisposable
    {
        public class Received
        {
            public string Method;
            public string PathAndQuery;
            public string ContentType;
            public string Body;
            public string Cookie;
        }

        private readonly HttpListener _listener = new HttpListener();
        public readonly List<Received> Requests = new List<Received>();
        public Func<Received, (int status, string body, string setCookie)> Reply = r => (200, "{}", null);
        public string BaseUrl { get; }

        public LoopbackListener()
        {
            BaseUrl = "http://127.0.0.1:" + FreePort() + "/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// Port 0 makes the OS pick an unused port, which is released again before returning so the
        /// caller can bind it or leave it unanswered.
        /// </summary>
        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            var port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Close makes the pending GetContextAsync throw, and the loop ends there instead
                // of surfacing the error.
                try { context = await _listener.GetContextAsync(); } catch { return; }
                var received = new Received
                {
                    Method = context.Request.HttpMethod,
                    PathAndQuery = context.Request.RawUrl,
                    ContentType = context.Request.ContentType,
                    Body = new StreamReader(context.Request.InputStream).ReadToEnd(),
                    Cookie = context.Request.Headers["Cookie"],
                };
                // Adds happen on the serving task, so they take the list's lock.
                lock (Requests) Requests.Add(received);
                var (status, body, setCookie) = Reply(received);
                context.Response.StatusCode = status;
                if (setCookie != null) context.Response.Headers.Add("Set-Cookie", setCookie);
                // The status is set before the body is written, since writing starts the response;
                // disposing the writer closes the output stream and completes it.
                using (var writer = new StreamWriter(context.Response.OutputStream)) writer.Write(body);
            }
        }

        /// <summary>The project's HttpService aimed at this listener, on a handler that keeps cookies.</summary>
        public HttpService CreateHttpService() => new HttpService(new Endpoint(BaseUrl), new Handler());

        public void Dispose() => _listener.Close();

        public class Endpoint : IConfigurationService
        {
            /// <summary>
            /// Both endpoints get the same URL, so every call the service makes reaches this
            /// listener.
            /// </summary>
            public Endpoint(string url) { EndPointProd = EndPointToken = url; }
            public string EndPointProd { get; }
            public string EndPointToken { get; }
        }

        public class Handler : INativeHttpClientHandlerService
        {
            /// <summary>
            /// HttpClientHandler keeps cookies by default, which lets a Set-Cookie from one reply
            /// be sent back on the next request.
            /// </summary>
            public HttpClientHandler GetHttpClientHandler() => new HttpClientHandler();
        }
    }
}
