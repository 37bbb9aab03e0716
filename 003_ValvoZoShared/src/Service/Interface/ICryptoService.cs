/*
 * Declares salt generation, Xor of two byte arrays, and a hash over two token parts and a
 * password.
 */
namespace ValvoZo.Shared.Service.Interface
{
    public interface ICryptoService
    {
        byte[] GetRandomSalt();

        byte[] Xor(byte[] value1, byte[] value2);

        byte[] GetAuthenticationHash(byte[] tokenFirstPart, byte[] tokenSecondPart, byte[] password);
    }
}
