/*
 * Names a file URI and the response type wanted for external data.
 */
namespace NorneDex.Shared.DTO.Wizard
{
    public class ExternalDataGetRequest
    {
        public string FileUri { get; set; }
        public ExternalDataGetType ResponseType { get; set; }
    }
}
