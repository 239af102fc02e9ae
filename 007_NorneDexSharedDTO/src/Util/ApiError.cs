using Newtonsoft.Json;
using System.Net;
using NorneDex.Shared.DTO.Util.JsonSerialization;

namespace NorneDex.Shared.DTO.Util
{
    /// <summary>
    /// The conventional error response message for all API-methods of this service.
    /// </summary>
    public class ApiError
    {
        /// <summary>
        /// the HTTP status code, e.g. Forbidden (403)
        /// </summary>
        [JsonConverter(typeof(IntEnumConverter))]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public HttpStatusCode Status { get; set; }

        /// <summary>
        /// A human readable summary about the HTTP Status Code, e.g. "Forbidden"
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Title { get; set; }

        /// <summary>
        /// One or more human readable sentences that describe the error and what action can be taken to remedy the issue.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Detail { get; set; }

        /// <summary>
        /// Old name kept for older clients. It is written out next to Status.
        /// </summary>
        [System.Obsolete("Replaced by Status")]
        [JsonConverter(typeof(IntEnumConverter))]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public HttpStatusCode StatusCode { get; set; }

        [System.Obsolete("Replaced by Title")]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Message { get; set; }

        [System.Obsolete("Replaced by Detail")]
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string MessageDetail { get; set; } // human readable explanation for the exception type, optional

        /// <summary>
        /// An internal error code.
        /// Use this error code to look up more detailed information about this specific error in <see cref="ApiErrorCode"/>.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorCode { get; set; }
    }

    /// <summary>
    /// A known pairing of HTTP status and internal error code. Two codes are equal when both parts
    /// match.
    /// </summary>
    public sealed class ApiErrorCode : System.IEquatable<ApiErrorCode>
    {
        public HttpStatusCode StatusCode { get; }

        public string ErrorCode { get; }

        public ApiErrorCode(HttpStatusCode statusCode, string errorCode)
        {
            this.StatusCode = statusCode;
            this.ErrorCode = errorCode;
        }

        public bool Equals(ApiErrorCode other)
        {
            if (other == null)
            {
                return false;
            }

            // Ordinal string comparison, so error codes differing only in case are different
            // codes.
            return this.StatusCode == other.StatusCode
                   && string.Equals(this.ErrorCode, other.ErrorCode);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ApiErrorCode))
            {
                return false;
            }

            return Equals((ApiErrorCode)obj);
        }

        /// <summary>
        /// Every instance gets the same hash, which stays consistent with Equals, but all instances
        /// land in one bucket of a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}
