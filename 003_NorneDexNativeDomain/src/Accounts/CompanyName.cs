namespace NorneDex.Native.Domain.Accounts
{
    /// <summary>
    /// Represents company name of the account.
    /// </summary>
    public class CompanyName
    {
        /// <summary>
        /// The value of the company name.
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Creates custom instance of object wrapping company name.
        /// </summary>
        /// <param name="value">value to be wrapped</param>
        public CompanyName(string value)
        {
            // Unlike the other name wrappers, null and empty values are accepted because the
            // company name is optional in both sign-up requests.
            Value = value;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // May return null when the wrapped value is null.
            return Value;
        }

        /// <summary>
        /// Implicit cast from object to string.
        /// </summary>
        /// <param name="companyName">instance to be casted to 'string'</param>
        public static implicit operator string(CompanyName companyName) => companyName?.Value;
    }
}
