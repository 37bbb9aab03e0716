using System.Linq;
using ValvoZo.Api;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Activity.Common;
using ValvoZo.Tests.Android;
using Xunit;

namespace ValvoZo.Tests.Foundations
{
    /// <summary>What every screen stands on, from the main screen; the notification page is the fragment used.</summary>
    [Collection("Device")]
    public class FoundationTests
    {
        private readonly Backend _backend;

        public FoundationTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        /// <summary>A 503 to a fragment's view model opens the maintenance screen; try again keeps it while the
        /// server is still under maintenance and closes it once it is over, back to the page, which loads again. Later
        /// the home page, whose two view models both hear 503, opens one maintenance screen, under maintenance again.</summary>
        [Fact]
        public void MaintenanceScreenOpensOn503AndClosesWhenTryAgainFindsItOver()
        {
            var device = AppSession.SignIn();
            try
            {
                _backend.Store.Maintenance = true;
                device.Tap("containerNotification");
                Assert.IsType<MaintenanceActivity>(device.CurrentActivity);

                device.Tap("bt_maintenance_try_again");
                Assert.IsType<MaintenanceActivity>(device.CurrentActivity);

                _backend.Store.Maintenance = false;
                device.Tap("bt_maintenance_try_again");
                Assert.IsType<MainActivity>(device.CurrentActivity);
                Assert.Contains("Léa Petit requested a check-in.", device.Screen());

                _backend.Store.Maintenance = true;
                device.Tap("containerHome");
                Assert.IsType<MaintenanceActivity>(device.CurrentActivity);
                _backend.Store.Maintenance = false;
                device.Tap("bt_maintenance_try_again");
                Assert.IsType<MainActivity>(device.CurrentActivity);
            }
            finally
            {
                _backend.Store.Maintenance = false;
            }
        }

        /// <summary>Offline shows the lost-connection dialog over the screen; try again leaves it up while offline
        /// and closes it once online.</summary>
        [Fact]
        public void LostConnectionDialogShowsOverTheScreenUntilTryAgainWhenOnline()
        {
            var device = AppSession.SignIn();
            try
            {
                device.Offline();
                Assert.IsType<MainActivity>(device.CurrentActivity);
                Assert.Contains("dialog LostConnectionDialog", device.Screen());

                device.Tap("bt_lost_connection_try_again");
                Assert.Contains("dialog LostConnectionDialog", device.Screen());

                device.Online();
                device.Tap("bt_lost_connection_try_again");
                Assert.DoesNotContain("LostConnectionDialog", device.Screen());
            }
            finally
            {
                device.Online();
            }
        }

        /// <summary>The server's error key comes back translated in the error toast, which hides after 7 s. The
        /// user's account gone on the server makes the page's load fail.</summary>
        [Fact]
        public void ViewModelErrorShowsTheTranslatedToastUntilItsDelay()
        {
            var device = AppSession.SignIn();
            var me = _backend.Store.Users.Single(u => u.Login == "cmartin");
            _backend.Store.Users.Remove(me);
            try
            {
                device.Tap("containerNotification");
            }
            finally
            {
                _backend.Store.Users.Add(me);
            }

            Assert.Contains("ImageView #iv_toast src ic_toast_error", device.Screen());
            Assert.Contains("TextView #tv_toast \"Please sign in again.\"", device.Screen());
            device.Wait(5);
            Assert.Contains("Please sign in again.", device.Screen());
            device.Wait(2.5);
            Assert.DoesNotContain("ComponentCustomToast", device.Screen());
        }
    }
}
