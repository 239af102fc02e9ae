/*
 * Shared webhook settings: a target URL, a type and a PDF flag, plus a sheet name and a file name,
 * each paired with a cell field.
 */
namespace NorneDex.Shared.DTO.Webhooks.Definitions
{
    public class WebhookDefinition
    {
        public string Url { get; set; }

        public WebhookDefinitionType Type { get; set; }

        public bool AttachPdf { get; set; }

        public string Sheet { get; set; }

        public string SheetCell { get; set; }

        public string FileName { get; set; }

        public string FileNameCell { get; set; }
    }
}
