using System;

namespace Callavia.Central.Client.Commons.Exceptions
{
    /// <summary>
    /// La central respondió con un error.
    /// </summary>
    public class CentralException : Exception
    {
        public CentralException(string message) : base(message)
        {
        }
    }
}
