using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// An element of an app page, with its configuration.
    /// </summary>
    public interface IElement
    {
        ElementConfig Config { get; }

        /// <summary>
        /// The height the element asks for on the page.
        /// </summary>
        ElementLength HeightRequest { get; }

        /// <summary>
        /// The empty space around the element.
        /// </summary>
        ElementThickness Margin { get; }

        /// <summary>
        /// Space the page layout adds to the element's measured height, if any.
        /// </summary>
        double? LayoutPadding { get; }

        /// <summary>
        /// The least height the page layout gives the element, if any.
        /// </summary>
        double? LayoutMinHeight { get; }
    }
}
