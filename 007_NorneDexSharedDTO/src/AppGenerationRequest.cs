using NorneDex.Shared.DTO.Wizard;

namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Input for generating an app from a spreadsheet, with optional hints for how to generate it.
    /// </summary>
    public class AppGenerationRequest
    {
        /// <summary>
        /// The GameApp Template spreadsheet.
        /// </summary>
        public byte[] Spreadsheet { get; set; }

        /// <summary>
        /// A hint towards what template to apply.
        /// </summary>
        public string TemplateHint { get; set; }

        /// <summary>
        /// A list of hints for cells.
        /// </summary>
        public string[] CellHints { get; set; }

        /// <summary>
        /// If the flow detects multiple sheets, the specific sheet to use.
        /// </summary>
        public string DefaultSheet { get; set; }
    }
}
