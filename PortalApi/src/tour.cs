/*
 * Declares a serializable baseDomain subclass adding nothing but a public no-argument constructor.
 */
using System;

namespace Portal.Api
{
    [Serializable]
    public class tour : baseDomain
    {
        public tour() { }

    }
}
