/*
 * Gives an image upload element text-editor defaults built from general caption and metric
 * defaults, the same defaults type the signature element uses.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class ImageUploadElementConfigurator : ElementConfigurator<ImageUploadElementConfig, ConfigDefaults.TextEditor.ElementDefaults>
    {
        public ImageUploadElementConfigurator(ImageUploadElementConfig config)
            : base(config, new ConfigDefaults.TextEditor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
