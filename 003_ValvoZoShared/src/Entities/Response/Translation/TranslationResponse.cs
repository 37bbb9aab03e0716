/*
 * Returns translations as a string-to-string dictionary with the base status.
 */
namespace ValvoZo.Shared.Entities.Response.Translation
{
    using System.Collections.Generic;

    public class TranslationResponse : Response
    {
        public Dictionary<string, string> Result { get; set; }
    }
}
