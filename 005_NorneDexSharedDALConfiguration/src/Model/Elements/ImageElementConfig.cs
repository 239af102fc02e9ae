/*
 * Configures an image element. Its source can be a file or a cell reference, and both can be
 * written back into the definitions. It also sets whether clicks raise an event, the fill mode and
 * the horizontal alignment.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class ImageElementConfig : ElementConfig
    {
        public string ImageFile
        {
            get => Definitions["imagefile"].ToString();
            set => Definitions["imagefile"] = value;
        }

        public string ImageCell
        {
            get => Definitions["imagecell"].ToString();
            set => Definitions["imagecell"] = value;
        }

        public bool? HasImageClickEvent => Definitions["imageclickevent"].ToBool();

        public ImageAspect? Aspect => Definitions["imagefillmode"].ToEnum<ImageAspect>();

        /// <summary>
        /// The raw setting is parsed as a HorizontalAlignment and then mapped to ElementAlignment,
        /// as editor value alignment is.
        /// </summary>
        public ElementAlignment? HorzAlign =>
            Definitions["imagehorzalign"].ToEnum<HorizontalAlignment>().ToElementAlignment();

        public ImageElementConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
