/*
 * Abstract base for screen services; subclasses find the visual elements at a given screen point.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace cyrolin.Core.Services.Platform
{
    public abstract class ScreenServiceBase : IScreenService
    {
        public abstract IEnumerable<VisualElement> FindElementsInScreenCoordinates(Point point);
    }
}
