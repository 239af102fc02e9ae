/*
 * An integer editor uses exactly the number editor settings.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class IntegerEditorConfig : NumberEditorConfig
    {
        public IntegerEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
