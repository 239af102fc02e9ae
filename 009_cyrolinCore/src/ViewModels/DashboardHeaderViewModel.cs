using NorneDex.Native.Application.ViewModels.Dashboard;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Shared.DAL.Configuration;

namespace cyrolin.Core.ViewModels
{
    /// <summary>
    /// A section header of a list dashboard: a fixed caption, or the header text of a sum column, in the colours of the
    /// dashboard's theme.
    /// </summary>
    public class DashboardHeaderViewModel : DashboardItemViewModel
    {
        public string Caption { get; }

        /// <summary>
        /// The caption, under the name the dashboard's header card binds.
        /// </summary>
        public string Header => Caption;

        public ElementColor CaptionColor { get; }

        public ElementColor BorderColor { get; }

        public ElementColor BackgroundColor { get; }

        public DashboardHeaderViewModel(ListDrilldownManager manager, string caption, ElementTheme theme)
            : base(manager)
        {
            Caption = caption;
            if (theme == ElementTheme.Dark)
            {
                CaptionColor = ElementColor.White;
                BorderColor = ElementColor.FromHex("#36414F");
                BackgroundColor = ElementColor.FromHex("#2A333E");
            }
            else
            {
                CaptionColor = ElementColor.Black;
                BorderColor = ElementColor.Silver;
                BackgroundColor = ElementColor.White;
            }
        }

        public DashboardHeaderViewModel(ListDrilldownManager manager, int column, ElementTheme theme)
            : this(manager, manager?.Adapter.GetHeaderText(column), theme)
        {
        }
    }
}
