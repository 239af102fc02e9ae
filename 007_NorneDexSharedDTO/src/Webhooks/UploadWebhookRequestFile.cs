/*
 * A file given by its URL and its file name.
 */
namespace NorneDex.Shared.DTO.Webhooks
{
    public class UploadWebhookRequestFile
    {
        public string Url { get; set; }

        public string FileName { get; set; }
    }
}
