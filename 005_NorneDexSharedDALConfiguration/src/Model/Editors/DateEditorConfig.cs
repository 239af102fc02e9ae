/*
 * A date editor uses the step editor settings unchanged.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class DateEditorConfig : StepsEditorConfig
    {
        public DateEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
