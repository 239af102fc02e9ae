/*
 * Caption styling for action buttons: color and font size come from the unprefixed textcolor and
 * textfontsize keys, while the other settings keep their prefixed keys.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class ActionButtonTextConfig : TextElementConfig
    {
        public override ElementColor? TextColor => Definitions["textcolor"].ToColor();

        public override double? FontSize => Definitions["textfontsize"].ToDouble();

        public ActionButtonTextConfig(string prefix, string text, AppExcelContentItem xml) : base(prefix, text, xml)
        {
        }
    }
}
