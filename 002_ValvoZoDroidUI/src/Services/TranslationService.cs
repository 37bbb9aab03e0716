using Java.Util;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Droid.Services
{
    /// <summary>
    /// The device's language as a language tag, e.g. "en-GB".
    /// </summary>
    public class TranslationService : ITranslationService
    {
        public string GetLocalLanguage()
        {
            return Locale.Default.ToLanguageTag();
        }
    }
}
