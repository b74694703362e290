using System;
using System.Runtime.InteropServices;

namespace StatPIHelper
{
    /// <summary>
    /// Raised by StatPIHelper for a query sheet or query row it cannot serve, with a message from
    /// the resources; callers (the PI data nodes) show the message to the user.
    /// </summary>
    [ComVisible(true)]
    public class PIHelperException : Exception
    {
        public PIHelperException(string message) : base(message)
        {
        }

        public PIHelperException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
