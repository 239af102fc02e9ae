/*
 * Action with no settings of its own; its XML type name is addfavorite.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("addfavorite")]
    public class AddFavoriteAction : ActionBase
    {

    }
}
