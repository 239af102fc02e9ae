/*
 * Gives a signature element text-editor defaults built from general caption and metric defaults,
 * so it starts from the same defaults as an image upload element.
 */
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.Configuration.Configurator
{
    public class SignatureElementConfigurator : ElementConfigurator<SignatureElementConfig, ConfigDefaults.TextEditor.ElementDefaults>
    {
        public SignatureElementConfigurator(SignatureElementConfig config)
            : base(config, new ConfigDefaults.TextEditor.ElementDefaults(new CaptionDefaults(), new MetricDefaults()))
        {
        }
    }
}
