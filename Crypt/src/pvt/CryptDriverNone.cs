/*
 * Pass-through driver whose Encrypt and Decrypt return the same array object they receive, with no
 * copying or encoding.
 */
namespace Crypt.pvt
{
    internal class CryptDriverNone : CryptDriverInterface
    {
        internal CryptDriverNone()
        {

        }
        public byte[] Decrypt(byte[] msg)
        {
            return msg;
        }

        public byte[] Encrypt(byte[] msg)
        {
            return msg;
        }
    }
}
