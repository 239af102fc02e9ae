using System;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Password wrapper.
    /// </summary>
    public class Password
    {
        /// <summary>
        /// The value of the password.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Creates custom instance of object wrapping password.
        /// </summary>
        /// <param name="value">Password to be wrapped</param>
        /// <exception cref="ArgumentNullException">When <see cref="value"/> is null or empty</exception>
        public Password(string value)
        {
            // Null and empty are rejected; whitespace-only passwords are accepted.
            if (string.IsNullOrEmpty(value))
            {
                // The exception carries the type name instead of the parameter name.
                throw new TypedArgumentNullException<Password>(nameof(Password));
            }
            Value = value;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Returns the plain password text, so any string formatting of this object exposes it.
            return Value;
        }

        /// <summary>
        /// Implicit cast from object to string.
        /// </summary>
        /// <param name="password">instance to be casted to 'string'</param>
        public static implicit operator string(Password password) => password?.Value;
    }
}
