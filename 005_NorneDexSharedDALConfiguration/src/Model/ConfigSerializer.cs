using NorneDex.Shared.DAL.Configuration.XmlModel.Serialization;

namespace NorneDex.Shared.DAL.Configuration.Model
{
    /// <summary>
    /// Loads an app's configuration: the XML document of its pages plus its app-level definitions.
    /// </summary>
    public class ConfigSerializer : ConfigurationSerializer
    {
        /// <summary>
        /// Parses the XML and builds the typed configuration over it.
        /// </summary>
        /// <param name="configuration">The pages XML, as in AppPublic.Configuration.</param>
        /// <param name="appDefinitions">The app-level "name=value;..." definitions.</param>
        public AppConfig Deserialize(string configuration, string appDefinitions)
        {
            return new AppConfig(Deserialize(configuration), appDefinitions);
        }
    }
}
