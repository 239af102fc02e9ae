using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace cyrolin.Core.Controls
{
  public partial class DashboardView : ContentView
  {

    public DashboardView()
    {
      InitializeComponent();

      ServiceLocatorCore.MessagingManager.Subscribe<ScrollToMessage>(this, m =>
      {
        var targetEle = scrollView.FindChild(m.TargetViewModel);
        // Messages with no matching element here are ignored, so the scroll position stays
        // unchanged.
        if (targetEle != null)
        {
          // Start puts the element at the top of the visible area.
          scrollView.ScrollToAsync(targetEle, ScrollToPosition.Start, true);
        }
      });
    }

    /// <summary>
    /// A chart's legend scrolls within its card; the dashboard keeps its own scroll position.
    /// </summary>
    private void Legend_Scrolled(object sender, ItemsViewScrolledEventArgs e)
    {
    }
  }
}
