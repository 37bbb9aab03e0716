using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Crypto;
using ValvoZo.Shared.Entities.Enum;
using ValvoZo.Shared.Entities.Enum.Notification;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Entities.Request.Login;
using ValvoZo.Shared.Model;
using ValvoZo.Shared.Model.Enum;
using ValvoZo.Shared.Model.Enum.Notification;
using ValvoZo.Shared.Service;
using Xunit;

namespace ValvoZo.Tests.Api
{
    /// <summary>Issue 3: sign-in, translations, maintenance, users, notifications, settings, push, FAQ, external.</summary>
    public class AccountTests : ApiTest
    {
        public AccountTests(BackendFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task EnrolmentThenLoginNeedTheUsersTokenAndPin()
        {
            var client = new Client();
            var users = client.Users;
            var salt = CryptoHelper.GetRandomSalt();
            Assert.Equal(CallStatusEnum.Error, (await users.DefineToken(Enrolment("0F0F0F0F", salt))).State);
            Assert.Equal(CallStatusEnum.Success, (await users.DefineToken(Enrolment("A1B2C3D4", salt))).State);
            Assert.Equal(CallStatusEnum.Error, (await users.Login(Login("cmartin", "A1B2C3D4", salt, "0000"))).State);
            Assert.Equal(CallStatusEnum.Error, (await users.Login(new LoginRequest { Username = "cmartin", Password = "2580" })).State);
            Assert.Equal(CallStatusEnum.Error, (await users.Get()).State);

            var me = await users.Login(Login("cmartin", "A1B2C3D4", salt, "2580"));

            Assert.Equal(CallStatusEnum.Success, me.State);
            Assert.Same(me, client.Session.CurrentUser);
            Assert.Equal(("Martin", "Bernard", UserTypeEnum.ROLE_SUPER_MANAGER, 5), (me.LastName, me.PeopleManager.LastName, me.AppRole, me.NbNotifications));
        }

        [Fact]
        public async Task TranslationsAreFoundByTheLanguagesFirstTwoLetters()
        {
            var result = await new TranslationDownloadService(new Client().Http).Get("fr-CA");

            Assert.Equal(CallStatusEnum.Success, result.State);
            Assert.Equal("Accepter", Translation.Instance.Translations["ACCEPT"]);
        }

        [Fact]
        public async Task MaintenanceTurnsCallsIntoTheMaintenanceStateButStillAnswersItsOwnRoutes()
        {
            var client = await SignIn("cmartin");
            Backend.Store.Maintenance = true;

            Assert.Equal(CallStatusEnum.Maintenance, (await client.Users.Get()).State);
            Assert.True((await client.Maintenance.SetMaintenancePlatform(MaintenancePlatformEnum.MAINTENANCE_ANDROID)).IsMaintenance);
            Backend.Store.Maintenance = false;
            Assert.False((await client.Maintenance.GetIsMaintenance()).IsMaintenance);
            Assert.Equal(CallStatusEnum.Success, (await client.Users.Get()).State);
        }

        [Fact]
        public async Task UserListsFollowTheManagersAndAssignments()
        {
            var users = (await SignIn("cmartin")).Users;

            Assert.Equal(new[] { "Léa", "Marc" }, (await users.GetManagedPeople()).Result.Select(u => u.FirstName));
            Assert.Equal(new[] { "Marc" }, (await users.GetManagedPeopleWithFilter("durand")).Result.Select(u => u.FirstName));
            Assert.Equal(new[] { "Léa", "Sofia" }, (await users.GetAssignmentTeamManagedPeople()).Result.Select(u => u.FirstName));
            Assert.Equal(new[] { "Hugo" }, (await users.List("bernard")).Result.Select(u => u.FirstName));
            Assert.Equal("Can we review my objectives this month?", (await users.GetUser(3)).CheckIn.Message);
            Assert.Equal(CallStatusEnum.Error, (await users.GetUser(99)).State);
        }

        [Fact]
        public async Task ReadingNotificationsLowersTheUnreadCount()
        {
            var notifications = (await SignIn("cmartin")).Notifications;
            var unread = (await notifications.List()).Result.First(n => n.Status == NotificationStatus.UnRead);

            Assert.Equal(CallStatusEnum.Success, (await notifications.Read(unread.Id)).State);
            Assert.Equal(4, (await notifications.GetNbUnreadNotifications()).NbUnread);
            await notifications.MarkAllAsRead("DIRECT_TEAM");
            Assert.Equal(2, (await notifications.GetNbUnreadNotifications()).NbUnread);
            Assert.Equal(CallStatusEnum.Error, (await notifications.Read(999)).State);
        }

        [Fact]
        public async Task SettingsChangesAreReadBack()
        {
            var client = await SignIn("cmartin");
            var settings = client.Settings;

            Assert.Equal(new[] { "en", "fr" }, (await settings.GetLanguageSettings()).Result.Select(l => l.LanguageCode));
            await settings.PutLanguageSettings("fr");
            Assert.Equal("fr", (await client.Users.Get()).Language);
            Assert.Equal(CallStatusEnum.Error, (await settings.PutLanguageSettings("xx")).State);

            await settings.PutNotificationSettings(NotificationSettingSubjectEnum.Development, NotificationSettingSectionEnum.ASSIGNMENT_TEAM, NotificationSettingFormatEnum.PUSH, false);
            var all = (await settings.GetNotificationsSettings()).Result;
            var changed = all.Single(s => s.AccountView == NotificationSettingSectionEnum.ASSIGNMENT_TEAM && s.Subject == NotificationSettingSubjectEnum.Development);
            Assert.Equal((15, false, true), (all.Count, changed.IsPushActive, changed.IsMailActive));
        }

        [Fact]
        public async Task SilentIntervalsAreToggledAndTheCustomOneKept()
        {
            var push = (await SignIn("cmartin")).Push;

            Assert.Equal(CallStatusEnum.Success, (await push.Register("device-token")).State);
            await push.UpdatePredefined(1);
            await push.UpdatePredefined(2);
            await push.UpdateCustom(false, null, null);
            var intervals = (await push.Get()).Result;

            Assert.Equal(new[] { 2 }, intervals.OfType<SettingsPushNotificationPredefinedInterval>().Where(i => i.IsChecked).Select(i => i.IdPushInterval));
            Assert.False(intervals.OfType<SettingsPushNotificationCustomInterval>().Single().IsChecked);
            Assert.Equal(CallStatusEnum.Error, (await push.UpdatePredefined(9)).State);
        }

        [Fact]
        public async Task FaqIsSearchedReadAndExternalContentListed()
        {
            var client = await SignIn("cmartin");
            client.Session.FaqSearchTerm = "check-in";

            var found = (await client.Faq.Search()).Result.Single();
            client.Session.FaqIdQuestion = found.IdQuestion;
            Assert.Equal("How do I request a check-in?", (await client.Faq.Get()).Question);
            Assert.Equal(CallStatusEnum.Success, (await client.Faq.Read()).State);
            Assert.Contains(found.IdQuestion, Backend.Store.Users.Single(u => u.Login == "cmartin").FaqRead);
            client.Session.FaqIdQuestion = 42;
            Assert.Equal(CallStatusEnum.Error, (await client.Faq.Get()).State);

            Assert.Equal(3, (await client.External.ListNews()).Result.Count);
            Assert.Equal(new[] { "Italy", "France", "Germany" }, (await client.External.ListJob()).Result.Select(j => j.Country));
        }
    }
}
