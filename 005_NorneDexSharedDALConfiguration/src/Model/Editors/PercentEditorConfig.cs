using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Editors
{
    /// <summary>
    /// No settings of its own; behaves as NumberEditorConfig.
    /// </summary>
    public class PercentEditorConfig : NumberEditorConfig
    {
        public PercentEditorConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
