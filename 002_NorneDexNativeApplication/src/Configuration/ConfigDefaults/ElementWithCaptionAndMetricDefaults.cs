using System;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults
{
    /// <summary>
    /// Defaults of an element that shows a caption and a metric.
    /// </summary>
    public class ElementWithCaptionAndMetricDefaults : ElementWithCaptionDefaults
    {
        public MetricDefaults Metric { get; }

        public ElementWithCaptionAndMetricDefaults(CaptionDefaults caption, MetricDefaults metric)
            : base(caption)
        {
            Metric = metric ?? throw new ArgumentNullException(nameof(metric));
        }
    }
}
