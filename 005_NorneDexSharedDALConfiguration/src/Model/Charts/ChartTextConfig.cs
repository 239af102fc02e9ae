/*
 * Chart caption text settings that differ from ordinary text elements only by reading their color
 * from the titletextcolor key.
 */
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Charts
{
    public class ChartTextConfig :TextElementConfig
    {
        public override ElementColor? TextColor => Definitions[Definitions.CardListTitleTextColor].ToColor();
    
        public ChartTextConfig(string prefix, string text, AppExcelContentItem xml) : base(prefix, text, xml)
        {
        }
    }
}
