using System;

namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Address of a privacy policy, as made by <see cref="IPrivacyPolicyUrlFactory"/>. It converts to a
    /// string wherever an address is expected.
    /// </summary>
    public sealed class PrivacyPolicyUrl
    {
        private readonly string _value;

        public PrivacyPolicyUrl(string value)
        {
            _value = value ?? throw new ArgumentNullException(nameof(value));
        }

        public static implicit operator string(PrivacyPolicyUrl url)
        {
            return url?._value;
        }

        public override string ToString()
        {
            return _value;
        }
    }
}
