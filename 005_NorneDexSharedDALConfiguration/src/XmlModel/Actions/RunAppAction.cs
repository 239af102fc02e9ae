/*
 * Maps the runapp element; ActionMigration fills AppId from runapp and ParamCell from
 * runappparamcell, possibly null.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("runapp")]
    public class RunAppAction : ActionBase
    {
        [XmlAttribute("appid")]
        public string AppId { get; set; }

        [XmlAttribute("paramcell")]
        public string ParamCell { get; set; }
    }
}
