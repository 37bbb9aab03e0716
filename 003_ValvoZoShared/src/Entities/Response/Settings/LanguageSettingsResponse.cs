/*
 * Carries one language code alongside the base response status.
 */
namespace ValvoZo.Shared.Entities.Response.Settings
{
    public class LanguageSettingsResponse : Response
    {
        public string LanguageCode { get; set; }
    }
}
