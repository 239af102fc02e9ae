/*
 * Filter-list action whose settings are raw attribute strings, including columnindex, which is
 * never parsed into a number here.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("filterlist")]
    public class FilterListAction : ActionBase
    {
        [XmlAttribute("listid")]
        public string ListId { get; set; }

        [XmlAttribute("componentname")]
        public string ComponentName { get; set; }

        [XmlAttribute("columnindex")]
        public string ColumnIndex { get; set; }

        [XmlAttribute("columncaption")]
        public string ColumnCaption { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }

        /// <summary>
        /// DefaultValue(false) makes XmlSerializer leave this attribute out while it is false.
        /// </summary>
        [XmlAttribute("clearfilters")]
        [DefaultValue(false)]
        public bool ClearFilters { get; set; }
    }
}
