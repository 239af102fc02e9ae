using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Themes
{
    /// <summary>
    /// Dark grid on the same background as the dark dashboard.
    /// </summary>
    public class DarkGridTheme : GridTheme
    {
        public override ElementColor BackgroundColor => ElementColor.FromHex("#2B3541");
    }
}
