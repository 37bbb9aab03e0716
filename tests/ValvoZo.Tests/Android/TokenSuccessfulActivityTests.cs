using AndroidHost;
using ValvoZo.Droid;
using ValvoZo.Droid.UI.Activity.Login;
using Xunit;

namespace ValvoZo.Tests.Android
{
    [Collection("Device")]
    public class TokenSuccessfulActivityTests
    {
        [Fact]
        public void ShowsItsTwoTextsAndATapOnItsMainContainerFinishesIt()
        {
            var device = Device.Boot(typeof(Resource).Assembly);
            device.Start(typeof(TokenSuccessfulActivity));
            var screen = device.Screen();
            device.Tap("activity_token_successfull_main_container");

            Assert.Contains("TextView #token_successful_tr \"Token successfully activated on this device!\"", screen);
            Assert.Contains("TextView #token_successful_tr_2 \"One step before you can use your ValvoZo app:", screen);
            Assert.Null(device.CurrentActivity);
        }
    }
}
