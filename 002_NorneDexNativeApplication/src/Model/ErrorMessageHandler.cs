using System;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Turns an exception into the text shown to the user in an error dialog.
    /// </summary>
    public static class ErrorMessageHandler
    {
        /// <summary>
        /// A server error gives the server's own description; an aggregate of one exception gives the
        /// text of that exception; any other exception gives its message.
        /// </summary>
        public static string GetErrorMessage(Exception exception)
        {
            if (exception == null)
            {
                throw new ArgumentNullException(nameof(exception));
            }

            if (exception is AggregateException aggregateException && aggregateException.InnerExceptions.Count == 1)
            {
                return GetErrorMessage(aggregateException.InnerExceptions[0]);
            }

            if (exception is ApiException apiException)
            {
                return apiException.Error.Detail ?? apiException.Error.Title ?? apiException.Message;
            }

            return exception.Message;
        }
    }
}
