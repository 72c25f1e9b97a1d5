/*
 * Byte-array contract shared by the public wrapper and both drivers.
 */
namespace Crypt
{
    public interface CryptDriverInterface
    {
        byte[] Encrypt(byte[] msg);
        byte[] Decrypt(byte[] msg);
    }
}
