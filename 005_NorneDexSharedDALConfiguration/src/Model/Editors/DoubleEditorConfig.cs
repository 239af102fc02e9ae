/*
 * A double editor uses exactly the number editor settings.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class DoubleEditorConfig : NumberEditorConfig
    {
        public DoubleEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
