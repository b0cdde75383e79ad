/*
 * Holds application-wide settings, a fixed application Guid and a settable external-mode flag,
 * plus an attribute that takes a string and discards it.
 */
using System;

namespace Callavia.Central.AppDesktop
{
    public static class App
    {
        private static bool _isExternal;

        public static Guid IdApplication => new Guid("{d1a9e54e-9e59-4da3-9ab0-a0ad99740db7}");
        public static bool ExternalMode

        {
            get { return _isExternal; }
            set { _isExternal = value; }
        }
    }
}

namespace Tools
{
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
