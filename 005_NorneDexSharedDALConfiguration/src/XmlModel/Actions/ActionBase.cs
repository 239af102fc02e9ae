/*
 * Base type for the action element of a content item. The XmlInclude list lets XmlSerializer read
 * and write each listed subclass wherever an ActionBase is declared, choosing the subclass through
 * an xsi:type attribute. Unknown attributes and child elements are kept in the two catch-all
 * arrays so they are written back out.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlInclude(typeof(AddFavoriteAction))]
    [XmlInclude(typeof(CallAction))]
    [XmlInclude(typeof(ExportAction))]
    [XmlInclude(typeof(FilterListAction))]
    [XmlInclude(typeof(JumpToAction))]
    [XmlInclude(typeof(LoadAction))]
    [XmlInclude(typeof(OpenUrlAction))]
    [XmlInclude(typeof(PrintAction))]
    [XmlInclude(typeof(RecalcAction))]
    [XmlInclude(typeof(RemoveFavoriteAction))]
    [XmlInclude(typeof(ResetAction))]
    [XmlInclude(typeof(RunAppAction))]
    [XmlInclude(typeof(SaveAction))]
    [XmlInclude(typeof(SendAction))]
    [XmlInclude(typeof(SendMailAction))]
    [XmlInclude(typeof(ShareAppAction))]
    [XmlInclude(typeof(UpdateAppAction))]
    [XmlInclude(typeof(UploadAction))]
    [XmlInclude(typeof(WebhookAction))]
    public class ActionBase
    {
        [XmlAnyAttribute]
        public System.Xml.XmlAttribute[] OtherAttributes { get; set; }

        [XmlAnyElement]
        public System.Xml.XmlElement[] OtherElements { get; set; }

        /// <summary>
        /// It has no DefaultValue, so the triggerupload attribute is written on every serialize,
        /// even when it is false.
        /// </summary>
        [XmlAttribute("triggerupload")]
        public bool ShouldTriggerUpload { get; set; }
    }
}
