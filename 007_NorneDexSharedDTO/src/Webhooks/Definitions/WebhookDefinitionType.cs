namespace NorneDex.Shared.DTO.Webhooks.Definitions
{
    /// <summary>
    /// The kind of a webhook definition.
    /// </summary>
    public enum WebhookDefinitionType
    {
    }
}
