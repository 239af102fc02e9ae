/*
 * Configures an HTML element whose only setting is a URL read from the htmlurl definition.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class HtmlElementConfig : ElementConfig
    {
        public string Url => Definitions["htmlurl"].ToString();

        public HtmlElementConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
