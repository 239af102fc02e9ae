using System;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Represents first name of the account owner.
    /// </summary>
    public class FirstName
    {
        /// <summary>
        /// The value of the first name.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Creates custom instance of object wrapping first name.
        /// </summary>
        /// <param name="value">value to be wrapped</param>
        /// <exception cref="ArgumentNullException">When <see cref="value"/> is null or empty</exception>
        public FirstName(string value)
        {
            // Null and empty are rejected; whitespace-only names such as " " pass.
            if (string.IsNullOrEmpty(value))
            {
                // The exception carries the type name instead of the parameter name.
                throw new TypedArgumentNullException<FirstName>(nameof(FirstName));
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
        /// <param name="firstName">instance to be casted to 'string'</param>
        public static implicit operator string(FirstName firstName) => firstName?.Value;
    }
}
