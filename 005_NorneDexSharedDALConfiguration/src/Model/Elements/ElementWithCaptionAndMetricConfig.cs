/*
 * Adds a metric text next to the caption. Its text comes from the metrictext definition and its
 * styling from metric-prefixed keys.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class ElementWithCaptionAndMetricConfig : ElementWithCaptionConfig
    {
        public TextElementConfig Metric { get; }

        public ElementWithCaptionAndMetricConfig(AppExcelContentItem xml) : base(xml)
        {
            Metric = new TextElementConfig("Metric", Definitions["metrictext"].ToString(), xml);
        }
    }
}
