using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Themes
{
    /// <summary>
    /// Colour scheme of a grid list.
    /// </summary>
    public abstract class GridTheme
    {
        public abstract ElementColor BackgroundColor { get; }
    }
}
