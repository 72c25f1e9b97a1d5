/*
 * Declares a serializable baseDomain subclass with only a public parameterless constructor.
 */
using System;

namespace Portal.Api
{
    [Serializable]
    public class timePattern : baseDomain
    {
        public timePattern() { }

    }
}
