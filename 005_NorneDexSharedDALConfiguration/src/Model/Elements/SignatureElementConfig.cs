/*
 * A signature capture element with the same settings as other image capture elements.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class SignatureElementConfig : ImageUploadElementBaseConfig
    {
        public SignatureElementConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
