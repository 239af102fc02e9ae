using System;

namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Represents last name of the account owner.
    /// </summary>
    public class LastName
    {
        /// <summary>
        /// The value of the last name.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Creates custom instance of object wrapping last name.
        /// </summary>
        /// <param name="value">value to be wrapped</param>
        /// <exception cref="ArgumentNullException">When <see cref="value"/> is null or empty</exception>
        public LastName(string value)
        {
            // Null and empty are rejected, but whitespace-only values pass.
            if (string.IsNullOrEmpty(value))
            {
                // The exception carries the type name instead of the parameter name.
                throw new TypedArgumentNullException<LastName>(nameof(LastName));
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
        /// <param name="lastName">instance to be casted to 'string'</param>
        public static implicit operator string(LastName lastName) => lastName?.Value;
    }
}
