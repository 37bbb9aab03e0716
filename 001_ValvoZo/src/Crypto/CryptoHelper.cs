/*
 * Derives a 32-byte SHA-256 authentication hash from two equal-length token halves and a password,
 * and also supplies 4-byte random salts. GetAuthenticationHash validates lengths, rotates one half
 * left and the other right through GetRotatedSalt, and combines them with Xor. HashPassword then
 * mixes in the password, rotates again and hashes. No state is shared between calls.
 */
using System.Security.Cryptography;
using ValvoZo.Shared.Utils.Extensions;
using System.Collections;
using System;
using ValvoZo.Shared.Service.Interface;

namespace ValvoZo.Crypto
{
    /// <summary>
    /// The app's ICryptoService: the interface members forward to the static helpers.
    /// </summary>
    public class CryptoHelper : ICryptoService
    {
        byte[] ICryptoService.GetRandomSalt() => GetRandomSalt();

        byte[] ICryptoService.Xor(byte[] value1, byte[] value2) => Xor(value1, value2);

        byte[] ICryptoService.GetAuthenticationHash(byte[] tokenFirstPart, byte[] tokenSecondPart, byte[] password) => GetAuthenticationHash(tokenFirstPart, tokenSecondPart, password);

        /// <summary>  
        /// Generate random salt to start our Login  
        /// </summary>  
        /// <returns>salt - Random salt</returns>  
        public static byte[] GetRandomSalt()
        {
            // A new 4-byte array is filled from the platform's cryptographic generator on every
            // call.
            var random = new byte[4];
            RandomNumberGenerator random_num_generator = RandomNumberGenerator.Create();
            random_num_generator.GetBytes(random);
            return random;
        }

        /// <summary>
        /// Rotates the bits of salt by zero or one position, with the count taken from the data
        /// itself, and returns a new array of the same length.
        /// </summary>
        public static byte[] GetRotatedSalt(byte[] salt, ShiftDirection shiftDirection)
        {
            if (salt.Length == 0)
            {
                throw new ArgumentOutOfRangeException("salt");
            }

            byte[] result = new byte[salt.Length];
            BitArray bits = new BitArray(salt);

            if (shiftDirection != ShiftDirection.Left)
            {
                // The top bit of the last byte (0 or 1) picks index 0 or 1. That byte's top bit is
                // the rotation count, so the count is only ever 0 or 1. Example: {0x00, 0x01,
                // 0x80} gives index 1, and salt[1]=0x01 gives a count of 0.
                int rotateBits = (int)salt[salt[salt.Length - 1] >> 7] >> 7;
                bits.RotateRight(rotateBits).CopyTo(result, 0);
            }
            else
            {
                // The same scheme starts from the first byte. {0x80, 0x80} gives index 1 and a
                // count of 1, so each bit moves one place down the BitArray index.
                int rotateBits = (int)salt[salt[0] >> 7] >> 7;
                bits.RotateLeft(rotateBits).CopyTo(result, 0);

            }
            return result;
        }

        public static byte[] Xor(byte[] value1, byte[] value2)
        {
            if (value1.Length != value2.Length)
            {
                throw new ArgumentException("les 2 valeurs ne font pas la même longueur");
            }

            byte[] outArray = new byte[value1.Length];
            BitArray bitArray1 = new BitArray(value1);
            BitArray bitArray2 = new BitArray(value2);
            // BitArray.Xor changes bitArray1 in place and returns it, so copying it back yields
            // the bytewise XOR, e.g. 0x0F ^ 0xFF = 0xF0.
            bitArray1.Xor(bitArray2).CopyTo(outArray, 0);
            return outArray;
        }

        /// <summary>
        /// Hashes a copy of token with password XORed into its leading bytes and then rotated left,
        /// so token itself is not modified.
        /// </summary>
        public static byte[] HashPassword(byte[] token, byte[] password)
        {
            if (password.Length == 0)
            {
                throw new ArgumentOutOfRangeException("password");
            }

            if (token.Length == 0)
            {
                throw new ArgumentOutOfRangeException("token");
            }

            if (password.Length > token.Length)
            {
                throw new ArgumentException("la longueur du mot de passe est supérieure à la longueur du token");
            }

            byte[] shashed = new byte[token.Length];
            byte[] salted_hash = new byte[token.Length];
            token.CopyTo(salted_hash, 0);
            for (int i = 0; i < password.Length; i++)
            {
                // Bytes past password.Length keep the token's value. Token {0x10, 0x20} with
                // password {0x01} becomes {0x11, 0x20}, and its clear top bit makes the following
                // rotation zero.
                salted_hash[i] ^= password[i];
            }

            salted_hash = GetRotatedSalt(salted_hash, ShiftDirection.Left);
          
            using (SHA256 shaM = SHA256.Create())
            {
                shashed = shaM.ComputeHash(salted_hash);
            }

            return shashed;
        }

        /// <summary>
        /// Every check runs before any work. Empty inputs throw ArgumentOutOfRangeException, and
        /// mismatched tokens or a too-long password throw ArgumentException.
        /// </summary>
        public static byte[] GetAuthenticationHash(byte[] tokenFirstPart, byte[] tokenSecondPart, byte[] password)
        {
            if (password.Length == 0)
            {
                throw new ArgumentOutOfRangeException("password");
            }

            if (tokenFirstPart.Length == 0)
            {
                throw new ArgumentOutOfRangeException("tokenFirstPart");
            }

            if (tokenSecondPart.Length == 0)
            {
                throw new ArgumentOutOfRangeException("tokenSecondPart");
            }

            if (tokenFirstPart.Length != tokenSecondPart.Length)
            {
                throw new ArgumentException("Les longueurs des 2 tokens sont différentes");
            }

            if (password.Length > tokenFirstPart.Length)
            {
                throw new ArgumentException("la longueur du mot de passe est supérieure à la longueur du tokenFirstPart");
            }

            if (password.Length > tokenSecondPart.Length)
            {
                throw new ArgumentException("la longueur du mot de passe est supérieure à la longueur du tokenFirstPart");
            }

            byte[] leftShiftedTokenFirstPart = GetRotatedSalt(tokenFirstPart, ShiftDirection.Left);
            byte[] rightShiftedTokenSecondPart = GetRotatedSalt(tokenSecondPart, ShiftDirection.Right);
            // The xored token keeps the tokens' shared length, which is at least password.Length,
            // so HashPassword's own checks pass.
            byte[] xoredToken = Xor(leftShiftedTokenFirstPart, rightShiftedTokenSecondPart);

            var resultHash = HashPassword(xoredToken, password);

            return resultHash;
        }
    }
}
