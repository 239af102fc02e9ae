/*
 * Describes one column of a content item: its index, type and captions, plus optional positions,
 * width, permissions, and drilldown and sum sort settings. Each nullable typed property carries
 * XmlAttributeGeneration, which derives from XmlIgnoreAttribute, so XmlSerializer skips it. A
 * hidden string twin with the same attribute name is read and written instead. The twin converts
 * through ConfigXmlConvert, so a null value drops the attribute on write, and a missing attribute
 * leaves the typed value null on read.
 */
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel.Serialization;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel
{
    public class AppColumn
    {
        [XmlAttribute("index")]
        public string Index { get; set; }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("detailtype")]
        public string DetailType { get; set; }

        /// <summary>
        /// This is the typed view of listposition. ListPositionString does the XML work, and
        /// malformed text in the attribute throws while deserializing.
        /// </summary>
        [XmlAttributeGeneration("listposition")]
        public int? ListPosition { get; set; }

        [XmlAttributeGeneration("detailposition")]
        public int? DetailPosition { get; set; }

        [XmlAttribute("caption")]
        public string Caption { get; set; }

        [XmlAttribute("detailcaption")]
        public string DetailCaption { get; set; }

        /// <summary>
        /// Width is formatted through XmlConvert, so it is culture-invariant: 12.5 is always
        /// written as "12.5", whatever the machine locale.
        /// </summary>
        [XmlAttributeGeneration("width")]
        public double? Width { get; set; }

        [XmlAttributeGeneration("permissions")]
        public ColumnPermissions? Permissions { get; set; }

        /// <summary>
        /// EditorBrowsable Never hides this string twin from IntelliSense; application code uses
        /// ListPosition instead.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("listposition")]
        public string ListPositionString
        {
            get => ConfigXmlConvert.ToString(ListPosition);
            // ToInt32 returns null for null and parses "3" to 3. Text such as "3.0" or "abc"
            // throws a FormatException.
            set => ListPosition = ConfigXmlConvert.ToInt32(value);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("detailposition")]
        public string DetailPositionString
        {
            get => ConfigXmlConvert.ToString(DetailPosition);
            set => DetailPosition = ConfigXmlConvert.ToInt32(value);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("width")]
        public string WidthString
        {
            get => ConfigXmlConvert.ToString(Width);
            set => Width = ConfigXmlConvert.ToDouble(value);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("permissions")]
        public string PermissionsString
        {
            // Writes the enum member name in lower case; a null value leaves the attribute out.
            get => ConfigXmlConvert.ToString<ColumnPermissions>(Permissions);
            // Parsing ignores case, so any casing of a member name is accepted. Numeric text also
            // parses through Enum.TryParse. ignoreErrors is not passed, so an unknown name throws
            // a FormatException.
            set => Permissions = ConfigXmlConvert.ToEnum<ColumnPermissions>(value);
        }

        [XmlAttribute("defaultvaluecell")]
        public string DefaultValueCell { get; set; }

        [XmlAttributeGeneration("drilldownposition")]
        public int? DrilldownPosition { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("drilldownposition")]
        public string DrilldownPositionString
        {
            get => ConfigXmlConvert.ToString(DrilldownPosition);
            set => DrilldownPosition = ConfigXmlConvert.ToInt32(value);
        }

        /// <summary>
        /// The drilldown and sum sort settings follow the same typed-plus-string-twin pattern as
        /// Permissions.
        /// </summary>
        [XmlAttributeGeneration("drilldownsorttype")]
        public ColumnSortType? DrilldownSortType { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("drilldownsorttype")]
        public string DrilldownSortTypeString
        {
            get => ConfigXmlConvert.ToString<ColumnSortType>(DrilldownSortType);
            set => DrilldownSortType = ConfigXmlConvert.ToEnum<ColumnSortType>(value);
        }

        [XmlAttributeGeneration("drilldownsortorder")]
        public SortOrder? DrilldownSortOrder { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("drilldownsortorder")]
        public string DrilldownSortOrderString
        {
            get => ConfigXmlConvert.ToString<SortOrder>(DrilldownSortOrder);
            set => DrilldownSortOrder = ConfigXmlConvert.ToEnum<SortOrder>(value);
        }

        [XmlAttributeGeneration("sumposition")]
        public int? SumPosition { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("sumposition")]
        public string SumPositionString
        {
            get => ConfigXmlConvert.ToString(SumPosition);
            set => SumPosition = ConfigXmlConvert.ToInt32(value);
        }

        [XmlAttributeGeneration("sumsorttype")]
        public ColumnSortType? SumSortType { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("sumsorttype")]
        public string SumSortTypeString
        {
            get => ConfigXmlConvert.ToString<ColumnSortType>(SumSortType);
            set => SumSortType = ConfigXmlConvert.ToEnum<ColumnSortType>(value);
        }

        [XmlAttributeGeneration("sumsortorder")]
        public SortOrder? SumSortOrder { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [XmlAttribute("sumsortorder")]
        public string SumSortOrderString
        {
            get => ConfigXmlConvert.ToString<SortOrder>(SumSortOrder);
            set => SumSortOrder = ConfigXmlConvert.ToEnum<SortOrder>(value);
        }

        /// <summary>
        /// XmlIgnore keeps this flag out of XML, so it is lost on every round trip.
        /// </summary>
        [XmlIgnore]
        public bool Center { get; set; }

        /// <summary>
        /// Collects attributes that match no property, so they are written back unchanged on
        /// serialize.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] OtherElements { get; set; }
    }
}
