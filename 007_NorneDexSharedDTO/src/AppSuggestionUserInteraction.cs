using Newtonsoft.Json;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Which wizard steps the client should show for a suggestion.
    /// </summary>
    public class AppSuggestionUserInteraction
    {
        /// <summary>
        /// Recommends the step where the user picks addresses.
        /// </summary>
        public bool AddressSelection { get; set; }

        /// <summary>
        /// True, if express-workflow is recommended
        /// </summary>
        public bool ExpressWorkflow { get; set; }

        /// <summary>
        /// select-cells Page
        /// </summary>
        public bool SelectCells { get; set; }
    }
}
