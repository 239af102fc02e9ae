/*
 * Maps updateapp; ActionMigration creates it for legacy actioninfo update.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("updateapp")]
    public class UpdateAppAction : ActionBase
    {
    }
}
