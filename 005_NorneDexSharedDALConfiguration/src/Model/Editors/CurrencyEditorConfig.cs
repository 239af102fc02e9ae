/*
 * A currency editor uses exactly the number editor settings, with nothing added.
 */
using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    public class CurrencyEditorConfig : NumberEditorConfig
    {
        public CurrencyEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
