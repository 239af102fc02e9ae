/*
 * Attribute-less upload element, created by ActionMigration for actioninfo upload.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("upload")]
    public class UploadAction : ActionBase
    {
    }
}
