using NorneDex.Shared.DAL.Configuration.Model;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// An element of an app page, with its configuration.
    /// </summary>
    public interface IElement
    {
        ElementConfig Config { get; }
    }
}
