using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults.OutputField;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Shows a single cell value as formatted text below a caption, with an optional action command
    /// and an optional summary callback. The constructor builds a centered text element for the
    /// value and a number formatter for the cell, and follows font-scale changes when the display
    /// service supports them. The text is filled in by LoadDynamicProperties, not by the
    /// constructor. Each refresh passes the resulting text to the summary callback when one is
    /// kept.
    /// </summary>
    public sealed class OutputFieldViewModel : ElementWithCaptionAndMetricViewModel<OutputFieldConfig, ElementDefaults>
    {
        private TextElementViewModel _value;
        private readonly SheetCell _cell;

        public TextElementViewModel Value
        {
            get => _value;
            private set => SetProperty(ref _value, value);
        }

        public override double? LayoutPadding => 20;
        public override double? LayoutMinHeight => 90;

        public NumberValueFormatter ValueFormatter { get; }

        public EventMethodStringParameter SummaryEvent { get; }

        public ICommand ActionCommand { get; }

        public OutputFieldViewModel(CoreElementContext<OutputFieldConfig, ElementDefaults> context, IXlsManager xls, SheetCell cell, string caption, EventMethodStringParameter summaryEvent) : base(context, xls, caption)
        {
            _cell = cell;

            Value = new TextElementViewModel(Config.Value, new ValueDefaults())
            {
                VerticalTextAlignment = Shared.DAL.Configuration.ElementAlignment.Center,
                VerticalAlignment = Shared.DAL.Configuration.ElementAlignment.Center
            };

            // Uses the "N" format string when none is configured.
            ValueFormatter = new NumberValueFormatter(xls.Workbook, cell, Config.NumberFormat ?? "N", Config.IsPercentFormat);

            // The callback is kept only when ShowInSummary is exactly true, so null and false both
            // leave SummaryEvent null.
            if (Config.ShowInSummary == true)
            {
                SummaryEvent = summaryEvent;
            }

            // Without a configured action, ActionCommand stays null.
            if (Config.Action != null)
            {
                ActionCommand = new AsyncCommand(ExecuteActionAsync);
            }

            if (ServiceLocatorCore.DisplayMetricsService.SupportsFontSizeScaleChanges)
            {
                ServiceLocatorCore.MessagingManager.Subscribe<FontSizeScaleChangedMessage>(this, m =>
                {
                    UpdateFontSize();
                });
            }

            // The text element already applied the scale in its own constructor. Calling this
            // again also updates the base element's sizes to the current scale.
            UpdateFontSize();
        }

        public override void LoadDynamicProperties()
        {
            base.LoadDynamicProperties();

            UpdateValue();
        }

        protected override void UpdateFontSize()
        {
            base.UpdateFontSize();

            Value.UpdateFontSize();
        }

        /// <summary>
        /// Takes the first source that applies: fixed text from the config, the cell's own
        /// spreadsheet format when UseCellFormat is true, the number formatter for double values,
        /// and otherwise the cell's raw text. Every text taken from the cell is trimmed, and a null
        /// result stays null.
        /// </summary>
        private void UpdateValue()
        {
            if (Config.Value.Text != null)
            {
                // Just use fixed text from the config
                Value.Text = Config.Value.Text;
            }
            else if (Config.UseCellFormat == true)
            {
                // Use the text from FormatCellText which uses the excel format. 
                Value.Text = Workbook.FormatCellText(_cell, Workbook.GetCellValue(_cell))?.Trim();
            }
            else
            {
                var cellValue = Workbook.GetCellValue(_cell);
                if (cellValue is double doubleValue)
                {
                    Value.Text = ValueFormatter.FormatValue(doubleValue, false)?.Trim();
                }
                else
                {
                    // Use the text from GetCellText which do not use the excel format. 
                    Value.Text = Workbook.GetCellText(_cell)?.Trim();
                }
            }

            // Runs on every refresh, so a kept summary callback always receives the latest
            // displayed text, including null.
            SummaryEvent?.Invoke(Value.Text);
        }

        private Task ExecuteActionAsync()
        {
            // Checked again because the command can only exist when an action was configured at
            // construction.
            if (Config.Action != null)
            {
                Context.PageViewModel.ProcessAction(Config.Action, "OutputField");
            }

            return Task.CompletedTask;
        }
    }
}
