/*
 * Page view model for a single chart element. It takes its title from the element's caption, and
 * its share command logs a ChartExported event and then exports whatever object is passed as the
 * command parameter.
 */
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using static NorneDex.Native.Domain.Telemetry.Events.GlobalEvents;
using cyrolin.Core.ViewModels.Elements;

namespace cyrolin.Core.ViewModels.Pages
{
    public class ChartPageViewModel : PageViewModel
    {
        public ICommand ShareCommand { get; }
        public ChartElementViewModel ChartElementViewModel { get; }

        public ChartPageViewModel(ChartElementViewModel chartElementViewModel) : base()
        {
            // There is no null check, so a null element fails here when its Caption is read.
            Title = chartElementViewModel.Caption.Text;
            ChartElementViewModel = chartElementViewModel;

            // The chart comes from the command parameter at execution time rather than from
            // ChartElementViewModel.
            ShareCommand = new AsyncCommand<object>(chart =>
            {
                ServiceLocatorCore.TelemetryService.TrackEvent(new ChartExported());
                return ServiceLocatorCore.ChartExportService.ExportAsync(chart);
            });
        }
    }
}
