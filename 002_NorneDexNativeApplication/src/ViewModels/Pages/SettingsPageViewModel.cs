namespace NorneDex.Native.Application.ViewModels.Pages {

    using System.Globalization;

    // Simple class, immutable.
    public class SettingsEnvironment {
        public string DisplayText { get; }
        public string ApiUrl { get; }
        public string LoginUrl { get; }
        public bool IsCustom { get; }

        public SettingsEnvironment(string displayText, string apiUrl, string loginUrl, bool isCustom = false) {
            this.DisplayText = displayText;
            this.ApiUrl = apiUrl;
            this.LoginUrl = loginUrl;
            this.IsCustom = isCustom;
        }
    }

    // Simple class, immutable.
    public class SettingsLanguageItem {
        public CultureInfo Culture { get; }
        public string DisplayText { get; }

        public SettingsLanguageItem(CultureInfo culture, string displayText) {
            this.Culture = culture;
            this.DisplayText = displayText;
        }

        /// <summary>
        /// Equality and hash use only Culture, so two items with different display text but the
        /// same culture count as equal.
        /// </summary>
        public override bool Equals(object obj) {
            if(!(obj is SettingsLanguageItem item)) {
                return false;
            }
            return item.Culture == this.Culture;
        }

        /// <summary>
        /// A null culture hashes to zero, keeping hashing consistent with null-to-null equality.
        /// </summary>
        public override int GetHashCode() => this.Culture?.GetHashCode() ?? 0;
    }
}
