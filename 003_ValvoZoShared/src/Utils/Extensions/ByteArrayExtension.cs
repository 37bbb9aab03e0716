/*
 * Converts bytes to a hexadecimal string, two digits per byte.
 */
using System;
using System.Text;

namespace ValvoZo.Shared.Utils.Extensions
{
    public static class ByteArrayExtension
    {
        public static string ToHexaString(this byte[] source)
        {
            if (source == null) { throw new ArgumentNullException(); }

            StringBuilder result = new StringBuilder();

            for (int i = 0; i < source.Length; i++)
            {
                // X2 gives uppercase, zero-padded digits, so {0x0A, 0xFF} becomes "0AFF", and an
                // empty array gives an empty string.
                result.AppendFormat("{0:X2}", source[i]);
            }

            return result.ToString();
        }
    }
}
