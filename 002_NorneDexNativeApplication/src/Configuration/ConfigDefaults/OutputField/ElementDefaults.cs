/*
 * Default settings for an output-field element, built from caption and metric defaults that are
 * handed unchanged to the base class.
 */
using NorneDex.Native.Application.Constants;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.OutputField
{
    public class ElementDefaults : ElementWithCaptionAndMetricDefaults
    {
        /// <summary>
        /// Reuses the editor container padding instead of a value of its own.
        /// </summary>
        public override ElementThickness Padding => EditorDefaults.EditorContainerPadding;

        public ElementDefaults(Configuration.ConfigDefaults.CaptionDefaults caption, MetricDefaults metric) : base(caption, metric)
        {
        }
    }
}
