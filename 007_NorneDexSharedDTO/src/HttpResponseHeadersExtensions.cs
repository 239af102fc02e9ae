/*
 * Reads the ETag header of an HTTP response: null headers throw, a missing header gives null, and
 * with several values only the first is returned.
 */
using System;
using System.Linq;
using System.Net.Http.Headers;

namespace NorneDex.Shared.DTO
{
    public static class HttpResponseHeadersExtensions
    {
        public static string GetETag(this HttpResponseHeaders headers)
        {
            if (headers == null) throw new ArgumentNullException(nameof(headers));

            if (headers.TryGetValues("ETag", out var values))
            {
                // The raw header string is returned, quotes included.
                return values.FirstOrDefault();
            }

            return null;
        }
    }
}
