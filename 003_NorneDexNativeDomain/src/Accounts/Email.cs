using System;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// E-mail wrapper.
    /// </summary>
    public class Email
    {
        /// <summary>
        /// The value of the e-mail.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Creates custom instance of object wrapping email.
        /// </summary>
        /// <param name="value">Email value</param>
        /// <exception cref="ArgumentNullException">When <see cref="value"/> is null or empty</exception>
        public Email(string value)
        {
            // Null and empty are rejected, but whitespace-only values pass.
            if (string.IsNullOrEmpty(value))
            {
                // The exception names the type, not the parameter.
                throw new TypedArgumentNullException<Email>(nameof(Email));
            }
            Value = value;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Never null, since the constructor rejects null values.
            return Value;
        }

        /// <summary>
        /// Implicit cast from object to string.
        /// </summary>
        /// <param name="email">instance to be casted to 'string'</param>
        public static implicit operator string(Email email) => email?.Value;
    }
}
