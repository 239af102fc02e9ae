/*
 * One page of the configuration, with an id, a caption and excel content. Its definitions live in
 * an attribute, are parsed into PageDefinitions, and are regenerated from it when written.
 */
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using System.Xml;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel
{
    public class AppPage
    {
        [XmlAttribute("pageid")]
        public string Id { get; set; }

        [XmlAttribute("caption")]
        public string Caption { get; set; }

        [XmlAttribute("definitions")]
        public string Definitions
        {
            get => PageDefinitions.ToString();
            set => PageDefinitions.LoadFromRawData(value);
        }

        [XmlElement("excelcontent")]
        public AppExcelContent ExcelContent { get; set; }

        public bool ShouldSerializeDefinitions()
        {
            return !string.IsNullOrEmpty(Definitions);
        }

        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] OtherElements { get; set; }

        [XmlIgnore]
        public Definitions PageDefinitions { get; } = new Definitions();

        /// <summary>
        /// Makes a shallow copy: ExcelContent is shared by reference, so item changes show in both
        /// pages. Definitions are copied by reparsing the ToString output into the new page's own
        /// Definitions. The catch-all arrays are not copied and stay null.
        /// </summary>
        public AppPage Clone()
        {
            return new AppPage
            {
                Id = Id,
                Caption = Caption,
                Definitions = Definitions,
                ExcelContent = ExcelContent,
            };
        }
    }
}
