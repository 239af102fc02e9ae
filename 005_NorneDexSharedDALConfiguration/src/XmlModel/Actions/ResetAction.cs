/*
 * Attribute-less reset element; the legacy actioninfo mapping never produces it.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("reset")]
    public class ResetAction : ActionBase
    {
    }
}
