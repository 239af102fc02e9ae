using System;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Model.ColorProvider
{
    /// <summary>
    /// Gives each user name a badge colour from a fixed palette, the same on every start and device.
    /// </summary>
    public static class UserBadgeColorProvider
    {
        private static readonly ElementColor[] Palette =
        {
            ElementColor.FromHex("#EDAD52"),
            ElementColor.FromHex("#3CC795"),
            ElementColor.FromHex("#EC7063"),
            ElementColor.FromHex("#21BADA"),
            ElementColor.FromHex("#395D7E"),
            ElementColor.FromHex("#EB8370"),
            ElementColor.FromHex("#5CBCC2"),
        };

        /// <summary>
        /// The colour is chosen by the sum of the characters, not by string.GetHashCode, whose
        /// value changes from one run to the next.
        /// </summary>
        public static ElementColor GetColorByString(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            var sum = 0;
            foreach (var c in value)
            {
                sum += c;
            }

            return Palette[sum % Palette.Length];
        }
    }
}
