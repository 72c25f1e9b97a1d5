using System;

namespace Crypt.pvt
{
    public static class CryptDriver
    {
        public static CryptDriverInterface getDriver(Boolean b)
        {
            if (b)
                return new CryptDriverRijndael();
            else
                return new CryptDriverNone();
        }
    }
}
