using NorneDex.Shared.DTO.Util;
using System;

namespace NorneDex.Shared.DTO.Client
{
    /// <summary>
    /// Represents an API error.
    /// </summary>
    public class ApiException : Exception
    {
        /// <summary>
        /// The API error sent by the server.
        /// </summary>
        public ApiError Error { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException"/> class.
        /// </summary>
        /// <param name="error">The API error sent by the server.</param>
        public ApiException(ApiError error)
        {
            // A null error is rejected so IsErrorCode and callers can read Error without checks.
            Error = error ?? throw new ArgumentNullException(nameof(error));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException"/> class.
        /// </summary>
        /// <param name="error">The API error sent by the server.</param>
        /// <param name="message">The exception message.</param>
        public ApiException(ApiError error, string message)
            :base(message)
        {
            Error = error ?? throw new ArgumentNullException(nameof(error));
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiException"/> class.
        /// </summary>
        /// <param name="error">The API error sent by the server.</param>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception.</param>
        public ApiException(ApiError error, string message, Exception innerException)
            : base(message, innerException)
        {
            Error = error ?? throw new ArgumentNullException(nameof(error));
        }

        /// <summary>
        /// Determines whether the error is an error with the specified <see cref="ApiErrorCode"/>.
        /// </summary>
        /// <param name="errorCode">The error code to check.</param>
        /// <returns>True if the error is an error with the specified error code.</returns>
        public bool IsErrorCode(ApiErrorCode errorCode)
        {
            // A match needs both the HTTP status and the code string to be equal. The obsolete
            // codes with a null code match any error of their status that carries no code.
            if(errorCode == null)
            {
                throw new ArgumentNullException(nameof(errorCode));
            }

            // Compares Status, not StatusCode; ParseApiError's fallback sets both to the same
            // value.
            return Error.Status == errorCode.StatusCode && Error.ErrorCode == errorCode.ErrorCode;
        }
    }
}
