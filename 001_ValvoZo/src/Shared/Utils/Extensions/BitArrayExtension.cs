/*
 * Rotates a BitArray by count positions into a new BitArray of the same length and leaves the
 * source untouched. GetRotatedSalt calls these with a count of 0 or 1.
 */
using System.Collections;

namespace ValvoZo.Shared.Utils.Extensions
{
    public static class BitArrayExtension
    {
        public static BitArray RotateLeft(this BitArray source, int count)
        {
            // A count equal to Length reproduces the source, and any larger count throws.
            if (count > source.Length)
            {
                throw new System.ArgumentOutOfRangeException("count");
            }

            BitArray outBitArray = new BitArray(source.Length);

            for (int currentBit = 0; currentBit < source.Length; currentBit++)
            {
                // Bit i moves to index i - count, and the first count bits wrap to the top. With 8
                // bits and count 1, byte 0x01 becomes 0x80.
                if (currentBit < count)
                {
                    outBitArray[source.Length - count + currentBit] = source[currentBit];
                }
                else
                {
                    outBitArray[(currentBit) - count] = source[currentBit];
                }
            }

            return outBitArray;
        }

        public static BitArray RotateRight(this BitArray source, int count)
        {
            if (count > source.Length)
            {
                throw new System.ArgumentOutOfRangeException("count");
            }

            BitArray outBitArray = new BitArray(source.Length);

            for (int currentBit = 0; currentBit < source.Length; currentBit++)
            {
                // This mirrors RotateLeft: bit i moves to i + count and the top count bits wrap to
                // the bottom, so byte 0x80 becomes 0x01.
                if (currentBit < count)
                {
                    outBitArray[currentBit] = source[source.Length - count + currentBit];
                }
                else
                {
                    outBitArray[(currentBit)] = source[(currentBit) - count];
                }
            }
            return outBitArray;
        }
    }
}
