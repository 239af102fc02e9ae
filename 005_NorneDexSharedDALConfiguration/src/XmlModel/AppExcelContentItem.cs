/*
 * One item of a page's content: an id, captions, input and content types, an address, its columns
 * and an optional action. Columns replaces the obsolete ListColumns, and each list is written only
 * when it is non-empty. The itemdefinitions text is parsed into ItemDefinitions and regenerated
 * from it on serialize. OriginalAddress is runtime-only and never reaches XML.
 */
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel
{
    [XmlType("item")]
    public class AppExcelContentItem
    {
        /// <summary>
        /// This must match the XmlType name above, because ConfigurationSerializer.SerializePartial
        /// looks up item elements by it.
        /// </summary>
        public const string XmlTypeName = "item";

        [XmlElement("itemdefinitions")]
        public string Definitions
        {
            // There is no ShouldSerializeDefinitions here, so the element is written whenever
            // ToString returns a non-null string.
            get => ItemDefinitions.ToString();
            set => ItemDefinitions.LoadFromRawData(value);
        }

        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("caption")]
        public string Caption { get; set; }

        [XmlAttribute("captioncell")]
        public string CaptionCell { get; set; }

        [XmlAttribute("inputtype")]
        public string InputType { get; set; }

        [XmlAttribute("contenttype")]
        public string ContentType { get; set; }

        [XmlAttribute("address")]
        public string Address { get; set; }

        [XmlArray("columns")]
        [XmlArrayItem("column")]
        public List<AppColumn> Columns { get; set; }

        [Obsolete("Use Columns instead")]
        [XmlArray("listcolumns")]
        [XmlArrayItem("listcolumn")]
        public List<AppListColumn> ListColumns { get; set; }

        /// <summary>
        /// The property is declared as ActionBase, so the concrete action class comes from the
        /// XmlInclude list on ActionBase. A null action writes no element.
        /// </summary>
        [XmlElement("action")]
        public ActionBase Action { get; set; }

        /// <summary>
        /// DefaultValue(false) keeps isplaceholder out of the output unless it is true.
        /// </summary>
        [XmlAttribute("isplaceholder")]
        [DefaultValue(false)]
        public bool IsPlaceholder { get; set; }

        //
        // Serialization
        // 

        public bool ShouldSerializeColumns()
        {
            return Columns != null && Columns.Count > 0;
        }

        public bool ShouldSerializeListColumns()
        {
            return ListColumns != null && ListColumns.Count > 0;
        }

        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] OtherElements { get; set; }

        [XmlIgnore]
        public string OriginalAddress { get; set; }

        [XmlAttribute("excelidentifier")]
        public string ExcelIdentifier { get; set; }

        [XmlIgnore]
        public Definitions ItemDefinitions { get; } = new Definitions();
    }
}
