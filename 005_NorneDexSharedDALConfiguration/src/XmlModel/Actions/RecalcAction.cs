/*
 * Attribute-less recalc element, created by ActionMigration for actioninfo recalc.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("recalc")]
    public class RecalcAction : ActionBase
    {
    }
}
