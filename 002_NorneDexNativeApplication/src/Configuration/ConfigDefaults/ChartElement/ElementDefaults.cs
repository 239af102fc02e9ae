using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Charts;

namespace NorneDex.Native.Application.Configuration.ConfigDefaults.ChartElement
{
    /// <summary>
    /// A chart without settings is a vertical bar chart over categories, drawn in the app's four
    /// series colours, without axis titles, label rotation or zoom.
    /// </summary>
    public class ElementDefaults : ElementWithCaptionDefaults
    {
        public virtual ChartSeriesType ChartType => ChartSeriesType.VerticalBars;

        public virtual ChartAxisType PrimaryAxisType => ChartAxisType.Category;

        public virtual string XAxisTitle => null;

        public virtual string YAxisTitle => null;

        public virtual ElementColor AxisColor => ElementColor.Gray;

        /// <summary>
        /// No palette, so the chart falls back to the four series colours.
        /// </summary>
        public virtual ElementColor[] ColorPalette => null;

        public virtual ElementColor SeriesColor => ElementColor.FromHex("#EDAD52");

        public virtual ElementColor Series2Color => ElementColor.FromHex("#3CC795");

        public virtual ElementColor Series3Color => ElementColor.FromHex("#EC7063");

        public virtual ElementColor Series4Color => ElementColor.FromHex("#21BADA");

        public virtual ElementColor SelectionColor => ElementColor.FromHex("#20808080");

        public virtual ElementColor TitleTextColor => ElementColor.Black;

        public virtual int HorizontalAxisLabelRotation => 0;

        public virtual int VerticalAxisLabelRotation => 0;

        public virtual bool ShouldAddZoomBehavior => false;

        public virtual bool ShowLabelForUndefinedValues => false;

        public ElementDefaults(ConfigDefaults.CaptionDefaults caption) : base(caption)
        {
        }
    }
}
