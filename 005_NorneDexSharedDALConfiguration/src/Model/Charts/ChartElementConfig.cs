/*
 * Exposes the chart settings of one content item as typed, mostly nullable properties. Each reads
 * a key from the inherited Definitions and converts it with ToString, ToEnum, ToColor, ToBool,
 * ToInt or ToList. The properties hold no fields, so every get reads Definitions again and
 * reflects its current entries. The constructor sets Caption to a ChartTextConfig whose color
 * comes from the titletextcolor key.
 */
using System.Collections.Generic;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;

namespace NorneDex.Shared.DAL.Configuration.Model.Charts
{
public class ChartElementConfig : ElementWithCaptionConfig
{
    public string ChartName => Definitions[Definitions.ChartName].ToString();

    public ChartSeriesType? ChartType => Definitions[Definitions.ChartType].ToEnum<ChartSeriesType>();

    public List<ChartSeriesType> SeriesTypes
    {
        get
        {
            var seriesTypes = Definitions[Definitions.ChartSeriesTypes];
            // Each list item is converted with ToEnum and unwrapped with .Value. An item for which
            // ToEnum returns null raises InvalidOperationException instead of being skipped.
            return seriesTypes.ToList(x => x.ToEnum<ChartSeriesType>().Value);
        }
    }

    public ChartAxisType? PrimaryAxisType => Definitions[Definitions.ChartPrimaryAxisType].ToEnum<ChartAxisType>();

    public string NumberFormat => Definitions[Definitions.NumberFormat].ToString();

    public List<string> SeriesTitles
    {
        get
        {
            var seriesTitles = Definitions[Definitions.ChartSeriesCaptions];
            return seriesTitles.ToList(x => x.ToString());
        }
    }

    public string XAxisTitle => Definitions[Definitions.ChartXAxisCaption].ToString();
    public string YAxisTitle => Definitions[Definitions.ChartYAxisCaption].ToString();

    public ElementColor? AxisColor => Definitions[Definitions.AxisColor].ToColor();

    public bool? ShowDataMarker => Definitions[Definitions.ChartShowDataMarker].ToBool();

    public bool? ShowLegend => Definitions[Definitions.ChartShowLegend].ToBool();

    public bool? DoesNotContainCategoryLabels => Definitions[Definitions.ChartDoesNotContainCategoryLabels].ToBool();

    public ElementColor[] ColorPalette
    {
        get
        {
            // Colors are unwrapped the same way as SeriesTypes. If ToList returns null, the
            // null-conditional yields a null array rather than throwing.
            return Definitions[Definitions.ChartColorPalette]
                .ToList(x => x.ToColor().Value)
                ?.ToArray();
        }
    }

    public ElementColor? SeriesColor => Definitions[Definitions.ChartSeriesColor].ToColor();

    public ElementColor? Series2Color => Definitions[Definitions.ChartSeries2Color].ToColor();

    public ElementColor? Series3Color => Definitions[Definitions.ChartSeries3Color].ToColor();

    public ElementColor? Series4Color => Definitions[Definitions.ChartSeries4Color].ToColor();

    public ElementColor? SelectionColor => Definitions[Definitions.ChartSelectionColor].ToColor();

    public ChartOrientation? Orientation => Definitions[Definitions.ChartOrientation].ToEnum<ChartOrientation>();

    public int? HorizontalAxisLabelRotation => Definitions[Definitions.ChartHorizontalAxisLabelRotation].ToInt();
    public int? VerticalAxisLabelRotation => Definitions[Definitions.ChartVerticalAxisLabelRotation].ToInt();

    public ElementColor? LegendTextColor => Definitions[Definitions.LegendTextColor].ToColor();

    public bool? ShouldAddZoomBehavior => Definitions[Definitions.ChartEnableZooming].ToBool();

    public bool? ShowLabelForUndefinedValues => Definitions[Definitions.ChartShowLabelForUndefinedValues].ToBool();

    /// <summary>
    /// Reads the card list titletextcolor key, the same key ChartTextConfig uses for the caption
    /// color.
    /// </summary>
    public ElementColor? TitleTextColor => Definitions[Definitions.CardListTitleTextColor].ToColor();

    public string TargetAppId => Definitions[Definitions.TargetAppId].ToString();

    /// <summary>
    /// Reads selectedcategorycell separately from selectedkeycell; neither property falls back to
    /// the other.
    /// </summary>
    public string SelectedCategoryCell => Definitions[Definitions.ChartSelectedCategoryCell].ToString();
    public string SelectedKeyCell => Definitions[Definitions.ChartSelectedKeyCell].ToString();
    public string SelectedValueCell => Definitions[Definitions.ChartSelectedValueCell].ToString();

        public ActionBase Action => GetAction();

        public ChartElementConfig(AppExcelContentItem xml) :
        base(xml)
    {
        // Assigned after the base constructor, so the chart caption uses the Caption prefix with
        // no fixed text and takes its color from ChartTextConfig.
        Caption = new ChartTextConfig("Caption", null, xml);
    }
}
}
