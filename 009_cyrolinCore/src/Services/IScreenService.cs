using System.Collections.Generic;
using Xamarin.Forms;

namespace cyrolin.Core.Services
{
    /// <summary>
    /// Hit testing against what the screen shows.
    /// </summary>
    public interface IScreenService
    {
        /// <summary>
        /// The elements under a point given in screen coordinates.
        /// </summary>
        IEnumerable<VisualElement> FindElementsInScreenCoordinates(Point point);
    }
}
