using NorneDex.Shared.DAL.Configuration.XmlModel;

namespace NorneDex.Shared.DAL.Configuration.Model.Lists
{
    /// <summary>
    ///     Makes all styles available that are actually available for a *CardListElement*.
    /// </summary>
    public class SimpleListConfig : CardListConfig
    {
        /// <summary>
        /// Adds nothing to CardListConfig, so every card list style key applies unchanged.
        /// </summary>
        public SimpleListConfig(AppExcelContentItem xml) : base(xml)
        {
        }
    }
}
