/*
 * Marker attribute with no members, allowed only on classes.
 */
using System;

namespace Quaberio.TangoCloud.Error
{
    [AttributeUsage(System.AttributeTargets.Class)]
    class ExceptionHttpAttribute : Attribute
    {
        public ExceptionHttpAttribute()
        {
        }
    }
}
