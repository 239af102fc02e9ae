/*
 * Code-behind for a content view whose layout is defined in its XAML; the constructor only loads
 * that markup through InitializeComponent.
 */
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;
using cyrolin.Core.Behaviors;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using Syncfusion.SfDataGrid.XForms;
using cyrolin.Core.ViewModels.Data;

namespace cyrolin.Core.Controls.Fields
{
    public partial class ImageField : ContentView
    {
        public ImageField()
        {
            InitializeComponent();
        }
    }
}
