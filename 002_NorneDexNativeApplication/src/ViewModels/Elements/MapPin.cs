using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// A pin on the map element for one list row.
    /// </summary>
    public class MapPin
    {
        public Position Position { get; set; }

        /// <summary>
        /// The row of the list adapter, which the detail dialog opens.
        /// </summary>
        public int AdapterIndex { get; set; }

        public Position ColPosition { get; set; }

        public string Label { get; set; }
    }
}
