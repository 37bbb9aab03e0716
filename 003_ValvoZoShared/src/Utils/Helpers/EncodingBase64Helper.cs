/*
 * Encodes text with the given encoding, then as Base64, so UTF8 and "hi" give "aGk="; null text
 * returns null.
 */
using System;
using System.Text;

namespace ValvoZo.Shared.Utils.Helpers
{
    public static class EncodingBase64Helper
    {
        public static string EncodeBase64(this Encoding encoding, string text)
        {
            if (text == null) { return null; }

            return Convert.ToBase64String(encoding.GetBytes(text));
        }
    }
}
