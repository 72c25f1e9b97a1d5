/*
 * Declares a serializable baseDomain subclass with no members beyond an empty constructor.
 */
using System;

namespace Portal.Api
{
    [Serializable]
    public class timePatternType : baseDomain
    {
        public timePatternType() { }

    }
}
