using AndroidHost;
using ValvoZo.Droid;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Droid.UI.Activity.Login;
using ValvoZo.Shared.Utils.Cache;
using Xunit;

namespace ValvoZo.Tests.Android
{
    /// <summary>The app from its launcher, against the backend stand-in.</summary>
    [Collection("Device")]
    public class StartTests
    {
        private readonly Device _device = Device.Boot(typeof(Resource).Assembly);

        public StartTests(Api.BackendFixture fixture) => fixture.Use(this);

        /// <summary>First start (no token kept): splash, token screen; a wrong token is refused, the right one shows
        /// the success screen, then login.</summary>
        [Fact]
        public void FirstStartEnrolsTheTokenThenShowsLogin()
        {
            CacheHelper.Secure.Delete<byte[]>(CacheKeys.TOKEN1);
            _device.StartLauncher();
            Assert.IsType<SplashActivity>(_device.CurrentActivity);
            _device.Wait(2.5);
            Assert.IsType<TokenActivity>(_device.CurrentActivity);

            _device.Type("et_corp", "valvozo");
            _device.Type("et_token", "FFFFFFFF");
            _device.Tap("bt_validate");
            Assert.IsType<TokenActivity>(_device.CurrentActivity);
            Assert.Contains("#tv_error_token", _device.Screen());

            _device.Type("et_token", "A1B2C3D4");
            _device.Tap("bt_validate");
            Assert.IsType<TokenSuccessfulActivity>(_device.CurrentActivity);
            _device.Tap("activity_token_successfull_main_container");
            Assert.IsType<LoginActivity>(_device.CurrentActivity);
        }

        /// <summary>Next start: straight to login; sign-in is disabled while the PIN is empty; a wrong PIN is refused
        /// with its message, the right one opens the main screen with the unread-notification badge.</summary>
        [Fact]
        public void NextStartGoesToLoginWhichChecksThePin()
        {
            FirstStartEnrolsTheTokenThenShowsLogin();
            _device.StartLauncher();
            _device.Wait(2.5);
            Assert.IsType<LoginActivity>(_device.CurrentActivity);

            _device.Type("loginInputText", "cmartin");
            Assert.False(_device.Tap("loginButton"));
            _device.Type("passwordInputText", "1111");
            _device.Tap("loginButton");
            Assert.IsType<LoginActivity>(_device.CurrentActivity);
            Assert.Contains("Wrong user name or PIN.", _device.Screen());

            _device.Type("passwordInputText", "2580");
            _device.Tap("loginButton");
            Assert.IsType<MainActivity>(_device.CurrentActivity);
            Assert.Matches("#notificationNumber \"[1-9][0-9]*\"", _device.Screen());
        }
    }
}
