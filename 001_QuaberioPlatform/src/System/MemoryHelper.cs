/*
 * Formats a byte count with 1024-based unit suffixes and two decimals.
 */
using System;

namespace Quaberio.Platform.System
{
    public class MemoryHelper
    {
        private static readonly string[] SizeSuffixes =
        { "Bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        public static string GetSize(long value)
        {
            if (value < 0) { return "-" + GetSize(-value); }

            int i = 0;
            decimal dblSByte = value;
            // The loop divides while the rounded quotient is at least 1, so 600 becomes 0.59 KB
            // because 600/1024 rounds up to 1, while 512 stays 512.00 Bytes because 0.5 rounds to
            // even, which is 0.
            while (Math.Round(dblSByte / 1024) >= 1)
            {
                dblSByte /= 1024;
                i++;
            }
            return String.Format("{0:n2} {1}", dblSByte, SizeSuffixes[i]);
        }
    }
}
