/*
 * A page's content block: definitions text plus an items array, with unknown XML kept in the
 * catch-all arrays.
 */
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using System.Xml;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel
{
    public class AppExcelContent
    {
        /// <summary>
        /// The text is routed through ContentDefinitions. What gets written is Definitions.ToString
        /// of the loaded data, not the original string.
        /// </summary>
        [XmlElement("definitions")]
        public string Definitions
        {
            get => ContentDefinitions.ToString();
            set => ContentDefinitions.LoadFromRawData(value);
        }

        /// <summary>
        /// XmlSerializer finds this method by its name. A null or empty result leaves out the
        /// definitions element.
        /// </summary>
        public bool ShouldSerializeDefinitions()
        {
            return !string.IsNullOrEmpty(Definitions);
        }

        [XmlArray("items")]
        public AppExcelContentItem[] Items { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] OtherElements { get; set; }

        [XmlIgnore]
        public Definitions ContentDefinitions { get; } = new Definitions();
    }
}
