/*
 * Declares an internal exception type with the usual constructors: no arguments, a message, or a
 * message plus a cause.
 */
using System;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    class DataProviderAuthorizationExpiredException : Exception
    {
        public DataProviderAuthorizationExpiredException()
        {
        }

        public DataProviderAuthorizationExpiredException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Passes the cause to the base class so that it appears as InnerException.
        /// </summary>
        public DataProviderAuthorizationExpiredException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
