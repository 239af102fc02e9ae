/*
 * Configures a group layout with a column spacing and a separator color, both read as nullable
 * values from the definitions on each access.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Elements
{
    public class GroupLayoutConfig : ElementConfig
    {
        public double? ColumnSpacing => Definitions["columnspacing"].ToDouble();

        public ElementColor? SeparatorColor => Definitions["separatorcolor"].ToColor();

        public GroupLayoutConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
