/*
 * Declares a second internal exception type, separate from the expired-authorization one, so that
 * handlers can catch either condition on its own.
 */
using System;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    class DataProviderUnauthorizedException : Exception
    {
        public DataProviderUnauthorizedException()
        {
        }

        public DataProviderUnauthorizedException(string message)
            : base(message)
        {
        }

        public DataProviderUnauthorizedException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
