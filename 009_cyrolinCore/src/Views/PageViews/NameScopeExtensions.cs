using Xamarin.Forms.Internals;

namespace cyrolin.Core.Views.PageViews
{
    /// <summary>
    /// Registers a view under its name in a name scope that the login page's code builds. Forms implements
    /// RegisterName only through the name scope interface.
    /// </summary>
    internal static class NameScopeExtensions
    {
        internal static void RegisterName(this NameScope nameScope, string name, object scopedElement)
        {
            ((INameScope)nameScope).RegisterName(name, scopedElement);
        }
    }
}
