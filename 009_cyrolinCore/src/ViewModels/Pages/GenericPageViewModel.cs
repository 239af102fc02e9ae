/*
 * View model for a page whose body can be any view passed in. The view is held in a property that
 * raises change notification when it is replaced, and the page has its own activity tracker,
 * created once from the shared manager.
 */
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Activity;
using Xamarin.Forms;

namespace cyrolin.Core.ViewModels.Pages
{
    /// <summary>
    /// A page that shows a given view under a title bar.
    /// </summary>
    public class GenericPageViewModel : PageViewModel
    {
        private View _content;

        public View Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        public ActivityTracker Activity { get; } = ServiceLocatorCore.ActivityTrackerManager.CreateTracker();

        public GenericPageViewModel(string title, View content) : base(title)
        {
            Content = content;
        }
    }
}
