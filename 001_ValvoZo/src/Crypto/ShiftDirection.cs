/*
 * Selects which rotation GetRotatedSalt applies to a byte array.
 */
namespace ValvoZo.Crypto
{
    public enum ShiftDirection
    {
        Left,
        Right
    }
}
