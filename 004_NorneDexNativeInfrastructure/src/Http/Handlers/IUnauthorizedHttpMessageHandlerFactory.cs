using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http.Handlers
{
    /// <summary>
    /// Creates the handler chain that adds the app's headers but no token.
    /// </summary>
    internal interface IUnauthorizedHttpMessageHandlerFactory : IFactory<UnauthorizedHttpMessageHandler>
    {
    }
}
