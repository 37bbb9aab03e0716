/*
 * View model for the account settings home screen. On start it makes sure the session user has a
 * language, defaulting to EN, and exposes that language's native display name. Logout hands
 * cleanup to the session, and Cleanup blanks the name.
 */
using System;
using System.Globalization;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Shared.Settings.ViewModel
{
    public class AccountSettingsHomeViewModel : BaseViewModel
    {
        #region BINDING_PROPERTIES

        public User CurrentUser => _session.CurrentUser;

        private string _languageName;
        public string LanguageName
        {
            get { return _languageName; }
            set
            {
                if (string.Equals(_languageName, value, StringComparison.Ordinal)) return;

                _languageName = value;
                RaisePropertyChanged();
            }
        }

        #endregion
        
        private readonly ISession _session;

        public AccountSettingsHomeViewModel(ISession session)
        {
            _session = session;
        }

        protected override System.Threading.Tasks.Task StartAsync(System.Threading.CancellationToken ct)
        {
            var language = CurrentUser.Language;
            // A missing language defaults to EN and is written back to the session user, so later
            // readers of CurrentUser.Language get a code.
            if (language == null)
            {
                language = "EN";
                CurrentUser.Language = language;
            }

            LanguageName = new CultureInfo(language).NativeName.FirstLetterToUpper();

            // Nothing is awaited here, so an already completed task is returned.
            return System.Threading.Tasks.Task.FromResult(0);
        }

        public void Logout()
        {
            _session.CleanUp();
        }

        public override void Cleanup()
        {
            base.Cleanup();
            LanguageName = "";
        }
    }
}
