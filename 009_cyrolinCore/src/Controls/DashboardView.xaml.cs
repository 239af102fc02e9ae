using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class DashboardView : ContentView
  {

    public DashboardView()
    {
      InitializeComponent();

      sumTiles.ItemTemplate = new DataTemplate(new DashboardItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
      itemTemplateSelector.HeaderTemplate = new DataTemplate(LoadDataTemplate);
      itemTemplateSelector.MapTemplate = CreateMapTemplate();
      itemTemplateSelector.DonutChartTemplate = new DataTemplate(new kk { parentValues = new object[] { this } }.LoadDataTemplate);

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
  }
}
