/*
 * Turns a non-success HTTP response into an ApiException that carries the error parsed from the
 * server's reply; a success response passes through unchanged.
 */
using System;
using System.Net.Http;

namespace NorneDex.Shared.DTO.Client
{
    /// <summary>
    /// Extensions for <see cref="HttpResponseMessage"/>
    /// </summary>
    public static class HttpResponseMessageExtensions
    {
        public static void EnsureSuccessOrThrowApiException(this HttpResponseMessage response)
        {
            if(response == null)
            {
                throw new ArgumentNullException(nameof(response));
            }

            if(!response.IsSuccessStatusCode)
            {
                var apiError = Util.ApiUtils.ParseApiError(response);
                // Example: a generic 404 error gives "The request could not be completed. (Not
                // Found)".
                string exceptionMessage = "The request could not be completed. (" + apiError.Title + ")";
                throw new ApiException(apiError, exceptionMessage);
            }
        }
    }
}
