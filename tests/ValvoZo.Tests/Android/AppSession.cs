using AndroidHost;
using ValvoZo.Droid;
using ValvoZo.Droid.UI.Activity;
using ValvoZo.Shared.Utils.Cache;
using Xunit;

namespace ValvoZo.Tests.Android
{
    /// <summary>
    /// Brings the app from its launcher to the main screen as a user does: enrolment of the user's token, then login
    /// with the PIN (users, tokens and PINs of stubs/ValvoZoApi/data.json). The fingerprint offer is put off.
    /// </summary>
    public static class AppSession
    {
        public static Device SignIn(string login = "cmartin")
        {
            var (token, pin) = login switch
            {
                "cmartin" => ("A1B2C3D4", "2580"),
                "hbernard" => ("B7E19F02", "1357"),
                "lpetit" => ("C4D25A6E", "2468"),
                "mdurand" => ("D90F3B71", "9753"),
                _ => ("E26C8D45", "8642"),
            };
            var device = Device.Boot(typeof(Resource).Assembly);
            CacheHelper.Secure.Delete<byte[]>(CacheKeys.TOKEN1);
            device.StartLauncher();
            device.Wait(2.5);
            device.Type("et_corp", "valvozo");
            device.Type("et_token", token);
            device.Tap("bt_validate");
            device.Tap("activity_token_successfull_main_container");
            device.Type("loginInputText", login);
            device.Type("passwordInputText", pin);
            device.Tap("loginButton");
            if (device.Screen().Contains("#LaterButton"))
            {
                device.Tap("LaterButton");
            }
            Assert.IsType<MainActivity>(device.CurrentActivity);
            return device;
        }
    }
}
