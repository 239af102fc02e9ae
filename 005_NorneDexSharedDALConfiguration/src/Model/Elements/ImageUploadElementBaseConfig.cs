/*
 * Holds settings shared by captioned elements that capture an image: a button color and the
 * placeholder background and foreground colors, all read from the definitions on each access.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class ImageUploadElementBaseConfig : ElementWithCaptionConfig
    {
        public ElementColor? ButtonColor => Definitions["buttoncolor"].ToColor();

        public ElementColor? PlaceholderBackgroundColor => Definitions["placeholderbackgroundcolor"].ToColor();

        public ElementColor? PlaceholderForegroundColor => Definitions["placeholderforegroundcolor"].ToColor();

        public ImageUploadElementBaseConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
