/*
 * Checks a whole string, case-insensitively, against an email pattern: dot-separated local atoms,
 * an @, then a domain of two or more dot-separated labels.
 */
using System.Text.RegularExpressions;

namespace ValvoZo.Shared.Utils.Helpers
{
    public static class RegexHelper
    {
        public static bool IsEmail(string email)
        {
            var regex = new Regex(@"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);

            return regex.IsMatch(email);
        }
    }
}
