using NorneDex.Shared.DAL.Configuration;
using Xamarin.Forms;

namespace cyrolin.Core
{
    /// <summary>
    /// Turns the configuration's colours and thicknesses into those of Xamarin.Forms.
    /// </summary>
    public static class ConfigurationExtensions
    {
        public static Color ToColor(this ElementColor color)
        {
            return Color.FromRgba(color.R, color.G, color.B, color.A);
        }

        public static Thickness ToThickness(this ElementThickness thickness)
        {
            return new Thickness(thickness.Left, thickness.Top, thickness.Right, thickness.Bottom);
        }
    }
}
