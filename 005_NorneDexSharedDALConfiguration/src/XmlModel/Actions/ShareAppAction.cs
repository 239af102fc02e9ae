/*
 * Maps shareapp; ActionMigration creates it for legacy actioninfo share.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("shareapp")]
    public class ShareAppAction : ActionBase
    {

    }
}
