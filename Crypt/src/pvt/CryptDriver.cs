/*
 * Factory that maps the encrypt flag to a driver: true gives the Rijndael cipher, false gives the
 * pass-through one.
 */
using System;

namespace Crypt.pvt
{
    public static class CryptDriver
    {
        public static CryptDriverInterface getDriver(Boolean encrypt)
        {
            if (encrypt)
                return new CryptDriverRijndael();
            else
                return new CryptDriverNone();
        }
    }
}
