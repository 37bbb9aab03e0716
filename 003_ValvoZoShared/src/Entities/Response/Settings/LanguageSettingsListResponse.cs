/*
 * Wraps a list of language settings with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.Settings
{
    using System.Collections.Generic;

    public class LanguageSettingsListResponse : Response
    {
        public List<LanguageSettingsResponse> Result { get; set; }
    }
}
