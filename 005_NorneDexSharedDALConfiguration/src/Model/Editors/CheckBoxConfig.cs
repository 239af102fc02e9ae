/*
 * Exposes check box editor styling from the element's definitions: a separator color plus separate
 * value colors for the checked and unchecked states, each parsed again on every access.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class CheckBoxConfig : EditorConfig
    {
        public ElementColor? SeparatorColor => Definitions["separatorcolor"].ToColor();

        public ElementColor? ValueCheckedColor => Definitions["valuecheckedcolor"].ToColor();

        public ElementColor? ValueUncheckedColor => Definitions["valueuncheckedcolor"].ToColor();

        public CheckBoxConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
