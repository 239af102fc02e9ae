/*
 * Maps the webhook element by its webhookid; legacy definitions never produce it.
 */
using System.Xml.Serialization;

namespace NorneDex.Shared.DAL.Configuration.XmlModel.Actions
{
    [XmlType("webhook")]
    public class WebhookAction : ActionBase
    {
        [XmlAttribute("webhookid")]
        public string WebhookId { get; set; }
    }
}
