/*
 * Builds an ApiError from a failed HTTP response. The body is read synchronously and parsed as
 * JSON; any failure falls back to an error built from the status code and reason phrase.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;

namespace NorneDex.Shared.DTO.Util
{
    public static class ApiUtils
    {
        public static ApiError ParseApiError(HttpResponseMessage httpResponse)
        {
            if(httpResponse == null)
            {
                throw new ArgumentNullException(nameof(httpResponse));
            }
            if(httpResponse.IsSuccessStatusCode)
            {
                return null;
            }

            try
            {
                // An empty body is thrown into the catch below, so it yields the same generic
                // error as JSON that cannot be parsed, for example Status 404 with Title "Not
                // Found".
                var jsonResponse = httpResponse.Content.ReadAsStringAsync().Result;
                if(String.IsNullOrEmpty(jsonResponse))
                {
                    throw new InvalidOperationException("Response content is empty");
                }

                // parse error
                return JsonConvert.DeserializeObject<ApiError>(jsonResponse);
            }

            catch
            {
                // unknown response -> return generic error
                return new ApiError()
                {
                    Status = httpResponse.StatusCode,
                    StatusCode = httpResponse.StatusCode,
                    Title = httpResponse.ReasonPhrase,
                    Message = httpResponse.ReasonPhrase,
                };
            }
        }
    }
}
