using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Themes
{
    /// <summary>
    /// Light grid on a white background.
    /// </summary>
    public class LightGridTheme : GridTheme
    {
        public override ElementColor BackgroundColor => ElementColor.White;
    }
}
