using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.ListDrilldown;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.ViewModels.Dashboard
{
    /// <summary>
    /// A tile at the top of a list dashboard: the number of values of a drill-down column, or the sum
    /// of a sum column. Tapping it scrolls the dashboard to the tile's detail item.
    /// </summary>
    public class DashboardTileViewModel : BaseViewModel
    {
        public int? KeyColumn { get; }

        public int? SumColumn { get; }

        public string NumberFormat { get; }

        /// <summary>
        /// Header text of the tile's column.
        /// </summary>
        public string Caption { get; }

        public string Icon { get; }

        public string Value { get; }

        public DashboardItemViewModel Detail { get; }

        public ElementColor BackgroundColor { get; }

        public ElementColor IconColor { get; }

        public ElementColor CaptionColor { get; }

        public ElementColor ValueColor { get; }

        public ICommand TappedCommand { get; }

        public DashboardTileViewModel(ListDrilldownManager manager, int? keyColumn, int? sumColumn, string numberFormat, string icon, string value, ElementTheme theme, DashboardItemViewModel detail)
        {
            if (manager == null) throw new ArgumentNullException(nameof(manager));

            KeyColumn = keyColumn;
            SumColumn = sumColumn;
            NumberFormat = numberFormat;
            Icon = icon;
            Value = value;
            Detail = detail;

            var column = keyColumn ?? sumColumn;
            Caption = column != null ? manager.Adapter.GetHeaderText(column.Value) : null;

            // The tile colours follow the dashboard theme: light tiles on the light dashboard, dark
            // tiles on the dark one.
            if (theme == ElementTheme.Dark)
            {
                BackgroundColor = ElementColor.FromHex("#36414F");
                IconColor = ElementColor.FromHex("#21BADA");
                CaptionColor = ElementColor.Silver;
                ValueColor = ElementColor.White;
            }
            else
            {
                BackgroundColor = ElementColor.White;
                IconColor = ElementColor.FromHex("#395D7E");
                CaptionColor = ElementColor.Gray;
                ValueColor = ElementColor.Black;
            }

            TappedCommand = new AsyncCommand(() =>
            {
                if (Detail != null)
                {
                    ServiceLocatorCore.MessagingManager.Send(new ScrollToMessage(Detail));
                }

                return Task.CompletedTask;
            });
        }
    }
}
