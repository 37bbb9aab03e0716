/*
 * Tests the shared library without a device. HttpServiceTests run the real HttpService against a
 * LoopbackListener and check the paths built from ApisEnum, JSON bodies, the cookie round trip,
 * how ServiceHelper.PrepareModel maps each HTTP outcome to a CallStatusEnum, the translation
 * download and the check-in service. They sit in the Translation collection because they set the
 * process-wide Translation.Instance table. CryptoHelperTests check the salt, the XOR round trip,
 * the hash and the argument rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ValvoZo.Crypto;
using ValvoZo.Shared.Entities.Model.CheckIn;
using ValvoZo.Shared.Entities.Request.CheckIn;
using ValvoZo.Shared.Entities.Response;
using ValvoZo.Shared.Entities.Response.User;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Shared.Utils.Helpers;
using Xunit;

namespace ValvoZo.Tests.Shared
{
    [Collection("Translation")]
    public class HttpServiceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the table holding ERR_KEY is reinstalled
        /// before every case, including after the download test has filled it.
        /// </summary>
        public HttpServiceTests()
        {
            Translation.Instance.Translations = new TranslateDictionary(new Dictionary<string, string> { { "ERR_KEY", "Translated error" } });
        }

        [Fact]
        public async Task SendsPathFromConstantsJsonBodyAndKeepsCookies()
        {
            using var listener = new LoopbackListener();
            // Set-Cookie is sent only while the request carries no cookie, so the first call
            // receives the session and the second must send it back.
            listener.Reply = r => (200, "{\"FirstName\":\"Ann\"}", r.Cookie == null ? "session=abc; Path=/" : null);
            IHttpService http = listener.CreateHttpService();

            // The id holds a slash and a plus, which the asserted path shows percent-encoded as
            // %2F and %2B, so the id stays one path segment.
            var user = await http.GetAsync<UserResponse>(ApisEnum.GetUser, "a/b+c");
            await http.PutAsync<Response, CheckInRequest>(ApisEnum.PutCheckInDecline, new CheckInRequest { Message = "late" }, "7");

            Assert.Equal("Ann", user.FirstName);
            Assert.Equal(CallStatusEnum.Success, ServiceHelper.PrepareModel<ValvoZo.Shared.Entities.Model.Model>(user).State);
            Assert.Equal("/user/a%2Fb%2Bc", listener.Requests[0].PathAndQuery);
            Assert.Equal(("PUT", "/checkin/decline/7"), (listener.Requests[1].Method, listener.Requests[1].PathAndQuery));
            Assert.StartsWith("application/json", listener.Requests[1].ContentType);
            Assert.Equal("{\"Message\":\"late\"}", listener.Requests[1].Body);
            Assert.Equal("session=abc", listener.Requests[1].Cookie);
        }

        /// <summary>
        /// A 520 with a translatable Message gives Error and the translated text, and a 503 gives
        /// Maintenance. A 500 whose body is not JSON still yields InternalServerError rather than a
        /// parse exception. The last two carry no message.
        /// </summary>
        [Theory]
        [InlineData(520, "{\"Message\":\"ERR_KEY\"}", CallStatusEnum.Error, "Translated error")]
        [InlineData(503, "", CallStatusEnum.Maintenance, null)]
        [InlineData(500, "not json", CallStatusEnum.InternalServerError, null)]
        public async Task StatusMapsToTheModelState(int status, string body, CallStatusEnum state, string message)
        {
            using var listener = new LoopbackListener();
            listener.Reply = r => (status, body, null);

            var response = await listener.CreateHttpService().PostAsync<Response>(ApisEnum.PostCheckIn);
            var model = ServiceHelper.PrepareModel<ValvoZo.Shared.Entities.Model.Model>(response);

            Assert.Equal((state, message), (model.State, model.Message));
        }

        [Fact]
        public async Task RefusedConnectionIsATimeoutNotAnException()
        {
            // The port from FreePort has no listener, so the connection is refused.
            // NoCookieHandler is used because no LoopbackListener exists here to supply its
            // Handler.
            var http = new HttpService(new LoopbackListener.Endpoint("http://127.0.0.1:" + LoopbackListener.FreePort() + "/"), new NoCookieHandler());

            var response = await http.GetAsync<UserResponse>(ApisEnum.GetCurrentUser);

            // The refused connection is reported as RequestTimeout in the model instead of
            // throwing out of GetAsync.
            Assert.Equal(CallStatusEnum.RequestTimeout, ServiceHelper.PrepareModel<ValvoZo.Shared.Entities.Model.Model>(response).State);
        }

        [Fact]
        public async Task TranslationDownloadFillsTheTranslationTable()
        {
            using var listener = new LoopbackListener();
            listener.Reply = r => (200, "{\"Result\":{\"HOME_TITLE\":\"Accueil\"}}", null);

            var result = await new TranslationDownloadService(listener.CreateHttpService()).Get("fr");

            Assert.Equal(CallStatusEnum.Success, result.State);
            Assert.Equal("/translation/fr", listener.Requests.Single().PathAndQuery);
            Assert.Equal("Accueil", Translation.Instance.Translations["HOME_TITLE"]);
            // A key absent from the downloaded table is returned as itself.
            Assert.Equal("MISSING", Translation.Instance.Translations["MISSING"]);
        }

        [Fact]
        public async Task CheckInListsAreMappedAndAskedForTheDirectReport()
        {
            using var listener = new LoopbackListener();
            listener.Reply = r => (200, "{\"Result\":[{\"Id\":3,\"Status\":1,\"Message\":\"How am I doing?\"}]}", null);
            // DirectTeamUserId 12 is the id that ListByUser appends to its path.
            var session = new Session { DirectTeamUserId = 12 };
            ICheckInService service = new CheckInService(listener.CreateHttpService(), session);

            CheckInList mine = await service.List();
            CheckInList theirs = await service.ListByUser();

            var checkIn = Assert.Single(mine.Result);
            Assert.Equal((3L, ValvoZo.Shared.Entities.Enum.User.CheckInStatusEnum.WAITING, "How am I doing?"), (checkIn.Id, checkIn.Status, checkIn.Message));
            Assert.Single(theirs.Result);
            // List asks for the path with a trailing slash and nothing after it, and ListByUser
            // puts the session's direct-team id there.
            Assert.Equal(new[] { "/checkin/list/", "/checkin/list/12" }, listener.Requests.Select(r => r.PathAndQuery));
        }

        private class NoCookieHandler : INativeHttpClientHandlerService
        {
            public System.Net.Http.HttpClientHandler GetHttpClientHandler() => new System.Net.Http.HttpClientHandler();
        }
    }

    public class CryptoHelperTests
    {
        private readonly ICryptoService _crypto = new CryptoHelper();

        [Fact]
        public void EnrolmentTokenIsMaskedWithAFourByteSaltAndRecoverable()
        {
            var token = "0A1B2C3D".ToByteArray();

            var salt = _crypto.GetRandomSalt();
            var masked = _crypto.Xor(token, salt);

            // GetRandomSalt returns four bytes, and applying XOR with the same salt twice gives
            // the token back unchanged.
            Assert.Equal(4, salt.Length);
            Assert.Equal(token, _crypto.Xor(masked, salt));
            // A longer input against the same four-byte salt is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => _crypto.Xor("0A1B2C3D4E".ToByteArray(), salt));
        }

        [Fact]
        public void AuthenticationHashDependsOnTokenSaltAndPin()
        {
            byte[] token = { 0x0A, 0x1B, 0x2C, 0x3D }, salt = { 0x81, 0x02, 0x03, 0x04 };

            var hash = _crypto.GetAuthenticationHash(token, salt, "1234"u8.ToArray());

            // The hash is 32 bytes and the same for the same inputs, and it changes when only the
            // PIN or only the salt differs.
            Assert.Equal(32, hash.Length);
            Assert.Equal(hash, _crypto.GetAuthenticationHash(token, salt, "1234"u8.ToArray()));
            Assert.NotEqual(hash, _crypto.GetAuthenticationHash(token, salt, "1235"u8.ToArray()));
            Assert.NotEqual(hash, _crypto.GetAuthenticationHash(token, new byte[] { 0x01, 0x02, 0x03, 0x05 }, "1234"u8.ToArray()));
        }

        [Fact]
        public void PinAndTokenRulesAreEnforced()
        {
            byte[] token = { 1, 2, 3, 4 }, salt = { 5, 6, 7, 8 };

            // A five-digit PIN, and a three-byte salt given with a two-digit PIN, are refused with
            // ArgumentException. An empty PIN, or an empty token and salt, throw
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentException>(() => _crypto.GetAuthenticationHash(token, salt, "12345"u8.ToArray()));
            Assert.Throws<ArgumentException>(() => _crypto.GetAuthenticationHash(token, new byte[] { 5, 6, 7 }, "12"u8.ToArray()));
            Assert.Throws<ArgumentOutOfRangeException>(() => _crypto.GetAuthenticationHash(token, salt, new byte[0]));
            Assert.Throws<ArgumentOutOfRangeException>(() => _crypto.GetAuthenticationHash(new byte[0], new byte[0], "1"u8.ToArray()));
        }
    }
}
