using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// A label whose text the user can select and copy; the platform renderer makes it selectable.
    /// </summary>
    public class SelectableLabel : Label
    {
    }
}
