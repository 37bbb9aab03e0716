using System.Linq;
using ValvoZo.Api;
using Xunit;

namespace ValvoZo.Tests.Settings
{
    /// <summary>The language, in a class of its own as it changes the store's user and the app's
    /// translation table.</summary>
    [Collection("Device")]
    public class LanguageSettingsTests
    {
        private readonly Backend _backend;

        public LanguageSettingsTests(Api.BackendFixture fixture) => _backend = fixture.Use(this);

        /// <summary>Only the other language is offered; choosing it saves it and downloads its translations, so the
        /// settings home shows its texts in it, and so does my account when it comes back (it hears the settings' result
        /// only then). Choosing English again is confirmed in French, the table then in use, and brings them back (and
        /// leaves the app in English for the tests after).</summary>
        [Fact]
        public void ChangingTheLanguageSavesItAndTheNextScreenIsInIt()
        {
            var device = SettingsTests.OpenSettings("constraintlayout_UserSettingsActivity_language");
            Assert.Contains("#language_value_label \"Français\"", device.Screen());
            Assert.DoesNotContain("#language_value_label \"English\"", device.Screen());

            device.Tap("language_choose_container");
            Assert.Equal("fr", _backend.Store.Users.Single(u => u.Login == "cmartin").Language);
            Assert.Contains("#language_value_label \"English\"", device.Screen());
            device.Back();
            Assert.Contains("#textview_UserSettingsActivity_language_detail \"Français\"", device.Screen());
            Assert.Contains("#textview_UserSettingsActivity_language_logout \"Se déconnecter\"", device.Screen());
            device.Back();
            Assert.Matches("#targeted_job_text \"Rôle\"(?s).*#development_title \"Développement\"", device.Screen());

            device.Tap("edit_settings");
            device.Tap("constraintlayout_UserSettingsActivity_language");
            device.Tap("language_choose_container");
            Assert.Contains("#tv_toast \"Paramètres enregistrés.\"", device.Screen());
            device.Back();
            Assert.Contains("#textview_UserSettingsActivity_language_logout \"Log out\"", device.Screen());
        }
    }
}
