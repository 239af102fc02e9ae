/*
 * A content view whose layout comes from its paired XAML markup.
 */
using Xamarin.Forms;
using NorneDex.Shared.DTO;
using cyrolin.Core.Nav;

namespace cyrolin.Core.Views.PageViews
{
    public partial class NotificationsPage : ContentView
    {
        public NotificationsPage()
        {
            // Builds the XAML-declared elements, so named ones exist only after this call.
            InitializeComponent();
        }

    }
}
