/*
 * Maps send with exactly PrintAction's attributes, so it counts as print.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("send")]
    public class SendAction : PrintAction
    {
    }
}
