/*
 * Adds a Contains overload that takes a StringComparison and is true when IndexOf finds a match.
 */
using System;

namespace Quaberio.Platform.System
{
    public static class StringExtension
    {
        public static bool Contains(this String source, String toCheck, StringComparison comp)
        {
            return source.IndexOf(toCheck, comp) >= 0;
        }
    }
}
