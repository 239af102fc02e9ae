/*
 * The root pages element of the configuration. Each page child becomes one AppPage; any other
 * content goes to the catch-all arrays.
 */
using System.Xml;
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel
{
    [XmlRoot("pages")]
    public class AppConfiguration
    {
        [XmlElement("page")]
        public AppPage[] Pages { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] OtherAttributes { get; set; }

        [XmlAnyElement]
        public XmlElement[] OtherElements { get; set; }
    }
}
