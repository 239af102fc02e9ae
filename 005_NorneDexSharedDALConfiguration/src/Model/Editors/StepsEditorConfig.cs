/*
 * Adds step button settings to editors: whether the buttons show, read from showeditbuttons, and
 * their color, read from elementcolor.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class StepsEditorConfig : EditorConfig
    {
        public bool? ShowStepButtons => Definitions["showeditbuttons"].ToBool();

        public ElementColor? StepButtonColor => Definitions["elementcolor"].ToColor();

        public StepsEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
