/*
 * Drives the app as cmartin through AppSession.SignIn and checks, by text searches on the screen
 * dump, that the bottom bar, my account and settings home show the backend's data and navigate as
 * expected. The constructor hands each instance to the shared BackendFixture, which reloads the
 * store only when a different test class starts, so the tests in this class are not reset between
 * one another.
 */
using System.Linq;
using AndroidHost;
using ValvoZo.Droid.UI.Activity.Login;
using ValvoZo.Droid.UI.Activity.MyAccount.Settings;
using ValvoZo.Droid.UI.Activity.RequestFeedback;
using ValvoZo.Shared.Entities.Enum.User;
using Xunit;

namespace ValvoZo.Tests.Android
{
    /// <summary>The main screen, my account and settings home, as cmartin (data.json).</summary>
    [Collection("Device")]
    public class MainScreenTests
    {
        private readonly Api.BackendFixture _fixture;

        public MainScreenTests(Api.BackendFixture fixture)
        {
            _fixture = fixture;
            // Use compares the instance's type with the last class seen, so passing this is what
            // triggers the reload on the first test of this class.
            fixture.Use(this);
        }

        /// <summary>Each page of the bottom bar opens and shows what the backend holds for it.</summary>
        [Fact]
        public void BottomBarOpensEachPageWithItsData()
        {
            var device = AppSession.SignIn();
            // The dump prints texts in double quotes, so quoting the expected string checks a
            // whole displayed text rather than a fragment of one.
            Assert.Contains("\"ValvoZo opens an office in Milan\"", device.Screen());

            device.Tap("containerAccount");
            Assert.Contains("#full_name \"Claire Martin\"", device.Screen());

            device.Tap("containerFeedbacks");
            // The feedbacks tab opens a separate activity rather than a page of the main screen,
            // so Back is needed before the next tab can be tapped.
            Assert.IsType<RequestFeedbackActivity>(device.CurrentActivity);
            device.Back();

            device.Tap("containerNotification");
            Assert.Contains("\"Léa Petit requested a check-in.\"", device.Screen());

            device.Tap("containerSearch");
            device.Type("edt_enter_keyword", "feedback");
            // The wait gives the keyword search time to run and fill its results before the screen
            // is read.
            device.Wait(1);
            Assert.Contains("#txtQuestion \"Who can see my feedback?\"", device.Screen());

            device.Tap("containerHome");
            Assert.Contains("#roundedNewsTitle \"ValvoZo opens an office in Milan\"", device.Screen());
        }

        /// <summary>My account: the header and the figures of each section; each section opens its screen; a
        /// check-in asked for is sent to the people manager and shows as requested.</summary>
        [Fact]
        public void MyAccountShowsItsSectionsEachOpensItsScreenAndAsksForACheckIn()
        {
            var device = AppSession.SignIn();
            device.Tap("containerAccount");
            var account = device.Screen();
            Assert.Contains("#career_manager_full_name \"Hugo Bernard\"", account);
            Assert.Contains("#targeted_job \"Software architect\"", account);
            Assert.Contains("#goals_accomplied_pourcent \"50%\"", account);
            Assert.Contains("#goals_accomplied_description \"1 out of 2 have been achieved\"", account);
            Assert.Contains("#feedback_request_awaiting \"5 feedback requests\"", account);

            // Each pair is a section's view id and something only its screen shows;
            // my_aim_container is checked by a view id instead of a text.
            foreach (var (section, shown) in new[]
            {
                ("development_container", "\"Improve public speaking\""),
                ("objectif_container", "\"Deliver Atlas phase 1\""),
                ("assignment_container", "\"Atlas migration (Tech lead)\""),
                ("feedback_container", "\"Clear agenda and a confident presentation.\""),
                ("my_aim_container", "#txtcurrentTargetRoleTitle"),
            })
            {
                device.Tap(section);
                Assert.Contains(shown, device.Screen());
                device.Back();
                // Checking the text is gone after Back proves the app returned to the account page
                // and did not stay on the section.
                Assert.DoesNotContain(shown, device.Screen());
            }

            device.Tap("career_manager_check_in_container");
            device.Type("et_checkin_dialog_detail", "Talk about my goals");
            device.Tap("button_checkin_dialog_send");
            Assert.Contains("#check_in_requested_message \"Check-in requested\"", device.Screen());
            // Single fails if the seed or an earlier test of this class left another waiting
            // check-in from requester 1.
            var checkIn = _fixture.Backend.Store.CheckIns.Single(c => c.RequesterId == 1 && c.Status == CheckInStatusEnum.WAITING);
            Assert.Equal(("Talk about my goals", 2L), (checkIn.Message, checkIn.ReceiverId));
        }

        /// <summary>Settings home opens from my account; logout returns to login, and back from there leaves the
        /// app instead of returning to the main screen.</summary>
        [Fact]
        public void LogoutFromSettingsHomeReturnsToLoginAndBackLeavesTheApp()
        {
            var device = AppSession.SignIn();
            device.Tap("containerAccount");
            device.Tap("edit_settings");
            Assert.IsType<AccountSettingsHomeActivity>(device.CurrentActivity);
            Assert.Contains("#textview_UserSettingsActivity_language_detail \"English\"", device.Screen());

            device.Tap("constraintlayout_UserSettingsActivity_logout");
            Assert.IsType<LoginActivity>(device.CurrentActivity);
            device.Back();
            // A null activity means nothing remained beneath login, so logout cleared the main
            // screen from the stack.
            Assert.Null(device.CurrentActivity);
        }
    }
}
