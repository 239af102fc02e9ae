/*
 * Configures an action button. Its action is fetched through GetAction and written straight to
 * Xml.Action, and its caption uses button-specific text styling.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class ActionButtonConfig : ElementWithCaptionConfig
    {
        public ActionBase Action
        {
            get => GetAction();
            set => Xml.Action = value;
        }

        public ActionButtonConfig(AppExcelContentItem xml) : base(xml)
        {
            // Replaces the base caption so that text color and size come from the textcolor and
            // textfontsize keys.
            Caption = new ActionButtonTextConfig("Caption", null, xml);
        }
    }
}
