/*
 * View model for choosing the app language. On start it shows the current language's native name,
 * loads the available languages from the settings service and lists all but the current one.
 * UpdateLanguage sends the new code to the server. On success it updates the persistent cache, the
 * session user, the display name and the list. It then requests the translations for that code and
 * sets TransactionsLoaded when that call succeeds. _allLanguages keeps the full server list, so
 * the visible list can be filtered again without another request.
 */
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ValvoZo.Shared.Entities.Model.Settings;
using ValvoZo.Shared.Entities.Model.User;
using ValvoZo.Shared.Service.Interface;
using ValvoZo.Shared.Utils;
using ValvoZo.Shared.Utils.Cache;
using ValvoZo.Shared.Utils.CallbackManager;
using ValvoZo.Shared.Utils.Extensions;
using ValvoZo.Shared.ViewModel;

namespace ValvoZo.Shared.Settings.ViewModel
{
    public class AccountSettingsLanguageViewModel : BaseViewModel
    {
        #region BINDING_PROPERTIES

        public User CurrentUser => _session.CurrentUser;

        private CustomObservableCollection<LanguageSettings> _languages;
        public CustomObservableCollection<LanguageSettings> Languages
        {
            get { return _languages; }
            set
            {
                if (Equals(_languages, value)) return;

                _languages = value;
                RaisePropertyChanged();
            }
        }

        private string _languageName;
        public string LanguageName
        {
            get { return _languageName; }
            set
            {
                if (string.Equals(_languageName, value, System.StringComparison.Ordinal)) return;

                _languageName = value;
                RaisePropertyChanged();
            }
        }

        private bool _transactionsLoaded;
        public bool TransactionsLoaded
        {
            get { return _transactionsLoaded; }
            set
            {
                if (_transactionsLoaded == value) return;

                _transactionsLoaded = value;
                RaisePropertyChanged();
            }
        }
        #endregion


        private readonly ISession _session;
        private readonly ISettingsService _settingsService;
        private readonly ITranslationDownloadService _translationDownloadService;

        private System.Collections.Generic.IList<LanguageSettings> _allLanguages;

        public AccountSettingsLanguageViewModel(ISession session, ISettingsService settingsService, ITranslationDownloadService translationDownloadService)
        {  
            _session = session;
            _settingsService = settingsService;
            _translationDownloadService = translationDownloadService;
        }

        protected override async System.Threading.Tasks.Task StartAsync(System.Threading.CancellationToken ct)
        {
            // CultureInfo throws on a null code, so this expects the session user to already hold
            // a language.
            LanguageName = new CultureInfo(CurrentUser.Language).NativeName.FirstLetterToUpper();

            var apiResult = await _settingsService.GetLanguageSettings();

            ManageApiResponses(apiResult, new CallbackManager<LanguageSettingsList>
            {
                OnSuccess = OnSuccessGetLanguageSettings
            });
        }


        private void OnSuccessGetLanguageSettings(LanguageSettingsList result)
        {
            _allLanguages = result.Result;
            // Excludes the current language case-insensitively; e.g. with server codes EN, FR and
            // DE and user language en, the list shows FR and DE.
            Languages = new CustomObservableCollection<LanguageSettings>(_allLanguages?.Where(l => !string.Equals(l.LanguageCode, CurrentUser.Language, System.StringComparison.OrdinalIgnoreCase)));
        }

        public async Task UpdateLanguage(string languageCode)
        {
            // Choosing the language already in use does nothing: no request is sent and the cache
            // is not changed.
            if (CurrentUser.Language != languageCode)
            {
                await CallApi(new CallbackManager<Entities.Model.Model>
                {
                    ApiCall = async () => { return await _settingsService.PutLanguageSettings(languageCode); },
                    OnSuccess = ((Entities.Model.Model obj) =>
                    {
                        // Base success handling runs first; the steps below then bring the cache,
                        // the session user, the display name and the list in line with the new
                        // code.
                        OnSuccessBase(obj);

                        //DELETE CHANGEABLE CACHE DATA
                        CacheHelper.Persistent.Delete<string>(CacheKeys.LANGUAGE);
                        CacheHelper.Persistent.Insert(CacheKeys.LANGUAGE, languageCode);

                        //UPDATE CURRENT SESSION USER LANGUAGE CODE
                        CurrentUser.Language = languageCode;

                        //REFRESH DISPLAY NAME
                        LanguageName = new CultureInfo(languageCode).NativeName.FirstLetterToUpper();

                        //REFRESH AVAILABLE LANGUAGES
                        Languages = new CustomObservableCollection<LanguageSettings>(_allLanguages?.Where(l => !string.Equals(l.LanguageCode, CurrentUser.Language)));

                        return;
                    }),
                    OnError = ((Entities.Model.Model obj) =>
                    {
                        OnErrorBase(obj);
                        return;
                    })
                });


                // The translation download starts only after the language update call has been
                // awaited, and this method does not make it depend on that call's outcome.
                await CallApi(new CallbackManager<Entities.Model.Model>
                {
                    ApiCall = async () => await _translationDownloadService.Get(languageCode),
                    OnSuccess = obj =>
                    {
                        // The setter raises a change only when the value flips, so the explicit
                        // raise below notifies again even if translations were already marked
                        // loaded.
                        TransactionsLoaded = true;
                        RaisePropertyChanged(nameof(TransactionsLoaded));
                    }
                });
            }
        }

        /// <summary>
        /// Blanks the display name and clears the translations flag; Languages and _allLanguages
        /// are not reset here.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();
            LanguageName = "";
            TransactionsLoaded = false;
        }
    }
}
