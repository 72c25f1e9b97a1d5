/*
 * Picks a driver once at construction, then forwards each Encrypt and Decrypt call to it and
 * returns its result unchanged.
 */
using Crypt.pvt;
using System;

namespace Crypt
{
    public class Crypt: CryptDriverInterface
    {
        CryptDriverInterface driver = null;
        public Crypt(Boolean encrypt)
        {
            driver = CryptDriver.getDriver(encrypt);
        }
        public byte[] Decrypt(byte[] msg)
        {
            return driver.Decrypt(msg);
        }

        public byte[] Encrypt(byte[] msg)
        {
            return driver.Encrypt(msg);
        }
    }
}
