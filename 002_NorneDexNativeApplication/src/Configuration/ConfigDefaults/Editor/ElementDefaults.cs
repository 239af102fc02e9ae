using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.Editor
{
    /// <summary>
    /// Editors place their value on the right in normal type, inside the editor container padding.
    /// </summary>
    public class ElementDefaults : ElementWithCaptionAndMetricDefaults
    {
        public override ElementThickness Padding => EditorDefaults.EditorContainerPadding;

        public virtual ElementAlignment ValueHorizontalAlignment => ElementAlignment.Right;

        public virtual ElementFontStyle ValueFontStyle => ElementFontStyle.Normal;

        public ElementDefaults(CaptionDefaults caption, MetricDefaults metric) : base(caption, metric)
        {
        }
    }
}
