/*
 * Maps the openurl XML element with its url and urlcell attributes; legacy definitions never
 * produce it.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("openurl")]
    public class OpenUrlAction : ActionBase
    {
        [XmlAttribute("url")]
        public string Url { get; set; }

        [XmlAttribute("urlcell")]
        public string UrlCell { get; set; }
    }
}
