/*
 * Defines a serializable baseDomain subtype whose only member is an empty public constructor.
 */
using System;

namespace Portal.Api
{
    [Serializable]
    public class timeZone : baseDomain
    {
        public timeZone() { }
    }
}
