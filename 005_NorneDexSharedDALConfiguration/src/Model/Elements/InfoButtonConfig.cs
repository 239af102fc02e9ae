/*
 * Configures an info button with a caption and an icon color read from the elementcolor key.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class InfoButtonConfig : ElementWithCaptionConfig
    {
        public ElementColor? IconButtonColor => Definitions["elementcolor"].ToColor();

        public InfoButtonConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
