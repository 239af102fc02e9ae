using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.Http.Handlers
{
    /// <summary>
    /// Creates the platform's plain handler.
    /// </summary>
    internal interface ISimpleHttpMessageHandlerFactory : IFactory<SimpleHttpMessageHandler>
    {
    }
}
