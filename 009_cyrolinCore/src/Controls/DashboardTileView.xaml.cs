using NorneDex.Native.Application.ViewModels.Dashboard;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DashboardTileView : ContentView
	{
		/// <summary>
		/// The tile the view shows: its icon, caption, value and colours, and the command a tap runs.
		/// </summary>
		public static readonly BindableProperty TileProperty =
			BindableProperty.Create(nameof(Tile), typeof(DashboardTileViewModel), typeof(DashboardTileView),
				propertyChanged: (bindable, oldValue, newValue) => ((DashboardTileView)bindable).Content.BindingContext = newValue);

		public DashboardTileView()
		{
			InitializeComponent();
		}

		public DashboardTileViewModel Tile
		{
			get => (DashboardTileViewModel)GetValue(TileProperty);
			set => SetValue(TileProperty, value);
		}
	}
}
