/*
 * Looks up the simple HTTP client factory from the IoC container on every read.
 */
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Infrastructure.Http;

namespace NorneDex.Native.Infrastructure
{
    internal static class ServiceLocator
    {
        public static ISimpleHttpClientFactory SimpleHttpClientFactory => IoC.Resolve<ISimpleHttpClientFactory>();
    }
}
