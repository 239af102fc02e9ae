/*
 * Attribute-less save element, created by ActionMigration for actioninfo save.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("save")]
    public class SaveAction : ActionBase
    {
    }
}
