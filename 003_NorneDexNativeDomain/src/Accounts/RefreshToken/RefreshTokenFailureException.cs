using System;
using System.Runtime.Serialization;

namespace NorneDex.Native.Domain.Accounts.RefreshToken
{
    /// <summary>
    /// Thrown during execution of refresh token access token flow.
    /// </summary>
    [Serializable]
    public class RefreshTokenFailureException : Exception
    {
        /// <summary>
        /// Response error.
        /// </summary>
        public string Error { get; }

        /// <summary>
        /// Instantiates new instance with provided error from api response.
        /// </summary>
        /// <param name="error">Response error.</param>
        public RefreshTokenFailureException(string error)
        {
            // Holds the error text from the API response for callers to inspect.
            Error = error;
        }

        /// <summary>
        /// Constructor used during serialization.
        /// </summary>
        /// <param name="info">Serialization info.</param>
        /// <param name="context">Serialization context.</param>
        protected RefreshTokenFailureException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads Error back from the serialization info so the error text is kept across
            // serialization.
            Error = info.GetString(nameof(Error));
        }
    }
}
