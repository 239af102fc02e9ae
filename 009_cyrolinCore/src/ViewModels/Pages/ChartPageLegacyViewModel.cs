/*
 * Page view model that wraps a ready-made Xamarin.Forms view, with a share command that exports a
 * given Syncfusion chart through the chart export service.
 */
using System;
using System.Windows.Input;
using NorneDex.Native.Application;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;

namespace cyrolin.Core.ViewModels.Pages
{
    public class ChartPageLegacyViewModel : PageViewModel
    {
        private View _content;
        
        public View Content
        {
            get => _content;
            set => SetProperty(ref _content, value);
        }

        public ICommand ShareCommand { get; }

        public ChartPageLegacyViewModel(string title, View content, SfChart chart) : base(title)
        {
            // The chart is required because ShareCommand captures it for later export. The content
            // is not checked and may be null.
            if (chart is null)
            {
                throw new ArgumentNullException(nameof(chart));
            }

            Content = content;

            ShareCommand = new AsyncCommand(() => ServiceLocatorCore.ChartExportService.ExportAsync(chart));
        }
    }
}
