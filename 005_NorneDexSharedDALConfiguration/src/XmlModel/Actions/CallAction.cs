/*
 * Call action with two optional string attributes, number and numbercell, both kept as raw text.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("call")]
    public class CallAction : ActionBase
    {
        [XmlAttribute("number")]
        public string Number { get; set; }

        [XmlAttribute("numbercell")]
        public string NumberCell { get; set; }
    }
}
