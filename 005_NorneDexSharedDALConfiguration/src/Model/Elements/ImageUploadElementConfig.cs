/*
 * Extends the image capture settings with two flags that can switch off taking a new photo or
 * picking an existing one.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class ImageUploadElementConfig : ImageUploadElementBaseConfig
    {
        public bool? DisableTakePhoto => Definitions["disabletakephoto"].ToBool();

        public bool? DisablePickPhoto => Definitions["disablepickphoto"].ToBool();

        public ImageUploadElementConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
