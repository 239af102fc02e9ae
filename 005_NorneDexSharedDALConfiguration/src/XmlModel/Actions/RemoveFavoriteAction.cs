/*
 * Attribute-less removefavorite element, created for legacy actioninfo removefavorite.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("removefavorite")]
    public class RemoveFavoriteAction : ActionBase
    {
    }
}
