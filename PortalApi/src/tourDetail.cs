/*
 * Declares a serializable baseDomain subclass; everything beyond its empty constructor comes from
 * baseDomain.
 */
using System;

namespace Portal.Api
{
    [Serializable]
    public class tourDetail : baseDomain
    {
        public tourDetail() { }

    }
}
