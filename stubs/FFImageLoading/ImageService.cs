// Stands in for FFImageLoading's ImageService: it loads images by URL through the configured
// HttpClient into an in-memory cache (preloading), or from a stream. Nothing is decoded or shown.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FFImageLoading.Config;
using FFImageLoading.Work;

[assembly: InternalsVisibleTo("FFImageLoading.Platform")]

namespace FFImageLoading
{
    public class ImageService
    {
        private readonly ConcurrentDictionary<string, byte[]> _cache = new ConcurrentDictionary<string, byte[]>();

        private Configuration _configuration;

        public static ImageService Instance { get; } = new ImageService();

        /// <summary>
        /// Sets the configuration later loads use.
        /// </summary>
        public void Initialize(Configuration configuration)
        {
            _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        /// <summary>
        /// Describes a load of the image at <paramref name="url"/>; nothing is fetched until the
        /// load is run.
        /// </summary>
        public TaskParameter LoadUrl(string url)
        {
            return new TaskParameter(this, url);
        }

        /// <summary>
        /// Describes a load of the image the stream gives; the stream is opened when the load is
        /// run.
        /// </summary>
        public TaskParameter LoadStream(Func<CancellationToken, Task<Stream>> stream)
        {
            return new TaskParameter(this, stream ?? throw new ArgumentNullException(nameof(stream)));
        }

        /// <summary>
        /// Fetches the image at <paramref name="url"/> unless the cache holds it. A failed request
        /// throws and caches nothing.
        /// </summary>
        internal async Task LoadIntoCacheAsync(string url)
        {
            if (_cache.ContainsKey(url))
            {
                return;
            }

            _configuration ??= new Configuration();
            _configuration.HttpClient ??= new HttpClient();

            var bytes = await _configuration.HttpClient.GetByteArrayAsync(url).ConfigureAwait(false);
            _cache[url] = bytes;
        }
    }
}
