/*
 * Maps a download address to the provider that handles it. ParseUrl splits the address at its
 * first colon. A prefix found in the registry selects that provider type, and the rest of the
 * address becomes the file id. Any other address goes to DefaultDataProvider with the whole
 * address. GetDataProviderKey maps a provider instance back to its prefix.
 */
using NorneDex.Native.Domain.DataProviders;
using NorneDex.Native.Infrastructure.DataProviders.Dropbox;
using NorneDex.Native.Infrastructure.DataProviders.Google;
using NorneDex.Native.Infrastructure.DataProviders.Microsoft;
using System;
using System.Linq;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    internal class DataProviderFactory : IDataProviderFactory
    {
        private readonly DataProviderRegistry _providers;

        public DataProviderFactory()
        {
            _providers = new DataProviderRegistry();
        }

        public DataProvider GetDataProvider(string url)
        {
            if (url is null) throw new ArgumentNullException(nameof(url));
            var (provider, _) = ParseUrl(url);

            if (provider != null && _providers.TryGetValue(provider, out var dataProviderType))
            {
                // A new instance is made on each call, built by Activator, so each registered type
                // needs a public parameterless constructor.
                return (DataProvider)Activator.CreateInstance(dataProviderType);
            }
            return new DefaultDataProvider();
        }

        public string GetDataProviderKey(IDataProvider dataProvider)
        {
            if (dataProvider is null) throw new ArgumentNullException(nameof(dataProvider));
            var type = dataProvider.GetType();

            // Only the exact runtime type matches, so a DefaultDataProvider finds no key and the
            // method throws below.
            var key = _providers.Where(x => x.Value == type).Select(x => x.Key).FirstOrDefault();
            if (key != null) return key;

            throw new ArgumentException("No data provider key found for " + type.Name);
        }

        public string GetFileId(string url)
        {
            if (url is null) throw new ArgumentNullException(nameof(url));
            var (provider, fileId) = ParseUrl(url);

            if (provider != null && _providers.ContainsKey(provider))
            {
                return fileId;
            }
            return url;
        }

        private (string provider, string fileId) ParseUrl(string url)
        {
            if (url is null) throw new ArgumentNullException(nameof(url));
            string provider = null;
            if (url.Contains(':'))
            {
                var parts = url.Split(new[] { ':' }, 2);
                provider = parts[0];
                url = parts[1];
            }
            return (provider, url);
        }
    }
}
