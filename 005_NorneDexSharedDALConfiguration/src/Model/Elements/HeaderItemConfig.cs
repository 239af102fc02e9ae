/*
 * Configures a header item whose caption is replaced in the constructor by header text styling.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class HeaderItemConfig : ElementWithCaptionConfig
    {
        public HeaderItemConfig(AppExcelContentItem xml) : base(xml)
        {
            Caption = new HeaderTextConfig("Caption", null, xml);
        }
    }
}
