/*
 * Jump-to action with three optional string attributes, pageid, elementid and componentname, each
 * null when absent from the XML.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("jumpto")]
    public class JumpToAction : ActionBase
    {
        [XmlAttribute("pageid")]
        public string PageId { get; set; }

        [XmlAttribute("elementid")]
        public string ElementId { get; set; }

        [XmlAttribute("componentname")]
        public string ComponentName { get; set; }
    }
}
