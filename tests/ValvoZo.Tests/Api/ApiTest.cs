using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ValvoZo.Api;
using ValvoZo.Crypto;
using ValvoZo.Shared.Entities.Request;
using ValvoZo.Shared.Entities.Request.Login;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Service;
using ValvoZo.Shared.Service.Faq;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.Extensions;
using Xunit;

namespace ValvoZo.Tests.Api
{
    /// <summary>
    /// Base of the tests that call the backend stand-in through 003's services. Each test starts
    /// from the store of data.json.
    /// </summary>
    [Collection("Backend")]
    public abstract class ApiTest
    {
        protected readonly Backend Backend;

        protected ApiTest(BackendFixture fixture)
        {
            Backend = fixture.Use(this);
            Backend.Reset();
            // Error replies carry a translation key, which the services look up.
            if (Translation.Instance.Translations == null) new TranslationDownloadService(new Client().Http).Get("en").Wait();
        }

        /// <summary>The device's enrolment request, as TokenViewModel builds it.</summary>
        protected static TokenRequest Enrolment(string token, byte[] salt)
        {
            return new TokenRequest { corpId = "valvozo", Token = CryptoHelper.Xor(token.ToByteArray(), salt).ToHexaString(), Key = salt.ToHexaString().Substring(0, 2).ToLower() };
        }

        /// <summary>The login request, as LoginViewModel builds it.</summary>
        protected static LoginRequest Login(string login, string token, byte[] salt, string pin)
        {
            return new LoginRequest { Username = login, Password = CryptoHelper.GetAuthenticationHash(token.ToByteArray(), salt, Encoding.UTF8.GetBytes(pin)).ToHexaString() };
        }

        /// <summary>A new device that enrolled with the user's token and signed in with the user's PIN.</summary>
        protected async Task<Client> SignIn(string login)
        {
            var user = Backend.Store.Users.Single(u => u.Login == login);
            var client = new Client();
            var salt = CryptoHelper.GetRandomSalt();
            Assert.Equal(CallStatusEnum.Success, (await client.Users.DefineToken(Enrolment(user.Token, salt))).State);
            Assert.Equal(CallStatusEnum.Success, (await client.Users.Login(Login(login, user.Token, salt, user.Pin))).State);
            return client;
        }
    }

    /// <summary>One device: 003's services over one HttpService, which keeps its own session cookie.</summary>
    public class Client
    {
        public readonly Session Session = new Session();
        public readonly HttpService Http = new HttpService(new ConfigurationService(), new LoopbackListener.Handler());

        public INotificationService Notifications => new NotificationService(Http);
        public IUserService Users => new UserService(Http, Session, Notifications);
        public ISettingsService Settings => new SettingsService(Http, Session);
        public IPushNotificationSharedService Push => new PushNotificationSharedService(Http);
        public IFaqService Faq => new FaqService(Http, Session);
        public IExternalService External => new ExternalService(Http);
        public IMaintenanceService Maintenance => new MaintenanceService(Http);
        public IObjectiveService Objectives => new ObjectiveService(Http, Session);
        public IFeedbackService Feedbacks => new FeedbackService(Http);
        public IAssessmentService Assessments => new AssessmentService(Http, Session);
        public IAssignmentService Assignments => new AssignmentService(Http, Session);
        public IProjectService Projects => new ProjectService(Http);
        public ICheckInService CheckIns => new CheckInService(Http, Session);
        public ITargetRoleService TargetRoles => new TargetRoleService(Http, Session);
        public IContentService Content => new ContentService(Http);
        public IAnalyticsService Analytics => new AnalyticsService(Http);
    }
}
