using System;
using System.Linq;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using Xamarin.Forms;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// Reads single parameters out of the definitions string of a page or element.
    /// </summary>
    public static class FunctionManager
    {
        /// <summary>
        /// Whether the element shows on this device: "onlyshowon" names the platforms (android,
        /// ios) or device kinds (phone, tablet) it shows on, separated by commas; without it the
        /// element shows everywhere.
        /// </summary>
        public static bool GetParameterIsVisibleForPlatform(string definitions)
        {
            var onlyShowOn = new Definitions(definitions ?? string.Empty)[Definitions.OnlyShowOn].ToString();
            if (string.IsNullOrWhiteSpace(onlyShowOn))
            {
                return true;
            }

            return onlyShowOn.Split(',')
                .Select(x => x.Trim())
                .Any(x => string.Equals(x, Device.RuntimePlatform, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(x, Device.Idiom.ToString(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A height in device units: a number as it is, a percentage of the screen height as that
        /// share of it, e.g. "25%" on a screen 800 high gives 200; without the parameter, the
        /// default.
        /// </summary>
        public static double GetParameterValueHeight(string definitions, string name, double defaultValue, double screenHeight)
        {
            var length = new Definitions(definitions ?? string.Empty)[name].ToLength();
            if (length == null)
            {
                return defaultValue;
            }

            return length.Value.Type == ElementUnitType.Percent
                ? length.Value.Value / 100.0 * screenHeight
                : length.Value.Value;
        }

        /// <summary>
        /// A number, or the default without the parameter.
        /// </summary>
        public static double GetParameterValueDouble(string definitions, string name, double defaultValue)
        {
            return new Definitions(definitions ?? string.Empty)[name].ToDouble() ?? defaultValue;
        }
    }
}
