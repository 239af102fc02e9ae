using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http.Handlers
{
    /// <summary>
    /// Creates the handler chain that adds the user's token.
    /// </summary>
    internal interface IAuthorizedHttpMessageHandlerFactory : IFactory<AuthorizedHttpMessageHandler>
    {
    }
}
