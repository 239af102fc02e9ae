/*
 * Generic HttpClient base that obtains its message handler from an IFactory of the handler type.
 * Subclasses choose the handler kind through the type argument.
 */
namespace NorneDex.Native.Infrastructure.Http
{
    using Domain;
    using System;
    using System.Net.Http;
    using Domain;

    internal class BaseHttpClient<T> : HttpClient
        where T : HttpMessageHandler
    {
        public BaseHttpClient(IFactory<T> httpMessageHandlerFactory)
            : base(GetHandler(httpMessageHandlerFactory))
        {
        }

        /// <summary>
        /// Static because it runs as the argument of the base-constructor call, before the instance
        /// exists. A null factory becomes an ArgumentNullException instead of failing on Create.
        /// </summary>
        private static T GetHandler(IFactory<T> pureFactory)
        {
            if (pureFactory == null)
            {
                throw new ArgumentNullException(nameof(pureFactory));
            }

            return pureFactory.Create();
        }
    }
}
