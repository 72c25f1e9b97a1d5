/*
 * Defines a serializable baseDomain subtype that adds no fields, properties or methods.
 */
using System;

namespace Portal.Api
{
    [Serializable]
    public class timeTriggeredAction : baseDomain
    {
        public timeTriggeredAction() { }

    }
}
