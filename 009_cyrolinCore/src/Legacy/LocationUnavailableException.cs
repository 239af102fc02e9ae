using System;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// Exception thrown when the user's location cannot be determined.
    /// </summary>
    class LocationUnavailableException : Exception
    {
        /// <summary>
        /// Creates a new Exception thrown when the user's location cannot be determined.
        /// </summary>
        /// <param name="message">The message describing the exception</param>
        public LocationUnavailableException(string message) : base(message) { }
    }
}
