using System.Globalization;

namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// An app without a privacy policy address of its own gets the product's privacy policy, in German
    /// for a German user interface and in English otherwise.
    /// </summary>
    internal class PrivacyPolicyUrlFactory : IPrivacyPolicyUrlFactory
    {
        public PrivacyPolicyUrl Create(string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                return new PrivacyPolicyUrl(value.Trim());
            }

            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de"
                ? new PrivacyPolicyUrl("https://www.product.example/de/datenschutzerklaerung/")
                : new PrivacyPolicyUrl("https://www.product.example/en/data-protection-statement/");
        }
    }
}
