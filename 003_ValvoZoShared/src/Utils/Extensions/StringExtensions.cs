/*
 * String helpers for trimming, hex decoding, initials and capitalisation.
 */
using ValvoZo.Shared.Model;
using System;

namespace ValvoZo.Shared.Utils.Extensions
{
    public static class StringExtensions
    {
        public static string RemoveLastChar(this string content)
        {
            // An empty string makes Remove(-1) throw ArgumentOutOfRangeException.
            return content.Remove(content.Length - 1);
        }
        
        public static byte[] ToByteArray(this string source)
        {
            // Accepts only even lengths above two, so "0AFF" becomes {0x0A, 0xFF} while "0A" or
            // "ABC" returns null. A non-hex pair makes Byte.Parse throw FormatException.
            if (source != null && source.Length > 2 && source.Length % 2 == 0)
            {
                byte[] result = new byte[source.Length / 2];

                for (int i = 0; i < source.Length / 2; i++)
                {
                    result[i] = Byte.Parse(source.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber);
                }

                return result;
            }

            return null;
        }

        public static string ConvertToBigramme(this string textToConvert)
        {
            if (string.IsNullOrEmpty(textToConvert)) { return null; }

            // Splits on single spaces, so a doubled space leaves an empty second item and falls to
            // the else branch.
            var splitString = textToConvert.Trim().Split(' ');

            var result = "";

            if (splitString.Length > 1 && !string.IsNullOrEmpty(splitString[1]) && !string.IsNullOrEmpty(splitString[0]))
            {
                // Takes the first letter of each of the first two words, so "jean dupont" gives
                // "JD".
                result = splitString[0]?.Substring(0, 1) + splitString[1].Substring(0, 1);
            }
            else
            {
                // Uses the trimmed text; a single character is returned as it is.
                var trimmedText = textToConvert.Trim();
                result = trimmedText.Length > 1 ? trimmedText.Substring(0, 2) : trimmedText;
            }

            return result.ToUpper();
        }

        public static string FirstLetterToUpper(this string str)
        {
            if (str == null) { return null; }

            // Only the first character changes, so "hello" becomes "Hello"; an empty or one-letter
            // string is uppercased whole.
            if (str.Length > 1)
                return char.ToUpper(str[0]) + str.Substring(1);

            return str.ToUpper();
        }
    }
}
