/*
 * A spacer element that adds no settings beyond the base element configuration.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class SpacerElementConfig : ElementConfig
    {
        public SpacerElementConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
