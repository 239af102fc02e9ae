/*
 * Adds a metric text element to a captioned element. The metric's text starts as the configured
 * value. On each dynamic reload, if that value is a cell reference the workbook contains, the
 * metric shows the cell's string value instead. Font size updates are passed on to the metric as
 * well.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class ElementWithCaptionAndMetricViewModel<TConfig, TConfigDefaults> : ElementWithCaptionViewModel<TConfig, TConfigDefaults>
        where TConfig : ElementWithCaptionAndMetricConfig
        where TConfigDefaults : ElementWithCaptionAndMetricDefaults
    {
        /// <summary>
        /// Keeps the configured text so that every reload resolves the same cell reference, even
        /// after Metric.Text has been overwritten.
        /// </summary>
        private readonly string _metricValue;
        private TextElementViewModel _metric;

        public TextElementViewModel Metric
        {
            get => _metric;
            private set => SetProperty(ref _metric, value);
        }

        protected ElementWithCaptionAndMetricViewModel(
            CoreElementContext<TConfig, TConfigDefaults> context,
            IXlsManager xls,
            string caption) : base(context, xls, caption)
        {
            Metric = new TextElementViewModel(Config.Metric, ConfigDefaults.Metric) { Text = _metricValue = Config.Metric.Text };
        }

        public override void LoadDynamicProperties()
        {
            base.LoadDynamicProperties();

            UpdateMetric();
        }

        protected override void UpdateFontSize()
        {
            base.UpdateFontSize();
            Metric.UpdateFontSize();
        }

        private void UpdateMetric()
        {
            // A value that is not a known cell reference leaves the metric showing the literal
            // configured text.
            if (XlsManager.ContainsFromCell(_metricValue))
            {
                Metric.Text = XlsManager.GetFromCellStringValue(_metricValue);
            }
        }
    }
}
