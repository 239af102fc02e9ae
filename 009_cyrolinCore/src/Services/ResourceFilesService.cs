/*
 * Stores each resource's files as byte arrays in the secure cache, and builds image sources and
 * image URLs for resources. Files are keyed by resource id plus file name under a common prefix,
 * so all files of one resource can be found and removed together. Relative image paths are served
 * from those stored files. Absolute ones and card image URLs point at the API, with one API host
 * rewritten to a caching host.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.AppResource;
using NorneDex.Shared.Util;
using Xamarin.Forms;

namespace cyrolin.Core.Services
{
    class ResourceFilesService : IResourceFilesService
    {
        private string GetCacheKeyPrefix(string id)
        {
            // The trailing slash keeps ids apart: deleting a1 matches ResourceFiles/a1/… but not
            // ResourceFiles/a10/….
            return "ResourceFiles/" + id + "/";
        }

        private string GetCacheKey(string id, string name)
        {
            // Names are appended as given, so img/logo.png for id a1 is stored as
            // ResourceFiles/a1/img/logo.png.
            return GetCacheKeyPrefix(id) + name;
        }

        public async Task<byte[]> GetFileAsync(string id, string name)
        {
            if (id is null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            if (name is null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            var cacheKey = GetCacheKey(id, name);

            return await ServiceLocatorCore.CacheService.SecureCache.Get(cacheKey);
        }

        public async Task InsertFileAsync(string id, string name, byte[] data)
        {
            if (id is null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            if (name is null)
            {
                throw new ArgumentNullException(nameof(name));
            }

            if (data is null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            var cacheKey = GetCacheKey(id, name);

            await ServiceLocatorCore.CacheService.SecureCache.Insert(cacheKey, data);
        }

        public async Task DeleteFilesAsync(string id)
        {
            if (id is null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            var prefix = GetCacheKeyPrefix(id);
            // Every key in the secure cache is listed and then filtered here, so the cost grows
            // with the whole cache, not just this resource.
            var keys = await ServiceLocatorCore.CacheService.SecureCache.GetAllKeys();
            keys = keys.Where(x => x.StartsWith(prefix)).ToList();

            await ServiceLocatorCore.CacheService.SecureCache.Invalidate(keys);
        }

        public object? ResolveImage(string id, string? url)
        {
            if (id is null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            if (string.IsNullOrEmpty(url))
            {
                return null;
            }

            // RelativeOrAbsolute lets plain file names through. An absolute URL loads from the
            // network, and anything else is treated as a stored file name.
            var uri = new Uri(url, UriKind.RelativeOrAbsolute);

            if (uri.IsAbsoluteUri)
            {
                return new UriImageSource
                {
                    Uri = uri,
                };
            }

            return new StreamImageSource
            {
                Stream = async cancellation =>
                {
                    var data = await GetFileAsync(id, url);

                    return new System.IO.MemoryStream(data);
                }
            };
        }

        public object? ResolveCardBackgroundImage(string id, string? url, byte[] version)
        {
            if (id is null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            var image = ResolveImage(id, url);

            // Only absolute URLs are replaced, by the versioned API background URL. Relative ones
            // keep the stored-file source, and a null or empty url still yields null.
            if (image is UriImageSource uriImageSource)
            {
                var actualUrl = GetCardBackgroundImageUrl(id, version);
                image = new UriImageSource
                {
                    Uri = actualUrl,
                };
            }

            return image;
        }

        public Uri GetCardImageUrl(string id, byte[] version, bool noCaption)
        {
            if (id is null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            // A null version gives an empty version parameter. Otherwise the bytes are
            // hex-encoded, so different versions produce different URLs.
            var v = version == null ? "" : HexConvert.ToHexString(version);
            // Id and version are escaped and resolved against the current API base. noCaption is
            // written with bool formatting, as True or False.
            var uri = new Uri(ServiceLocatorCore.ApiUriFactory.Create().Current, $"api/resources/{Uri.EscapeDataString(id)}/cardimage.png?scale=2&noCaption={noCaption}&version={Uri.EscapeDataString(v)}");
            return Cdnify(uri);
        }

        public Uri GetCardBackgroundImageUrl(string id, byte[] version)
        {
            if (id is null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            var v = version == null ? "" : HexConvert.ToHexString(version);
            var uri = new Uri(ServiceLocatorCore.ApiUriFactory.Create().Current, $"api/resources/{Uri.EscapeDataString(id)}/cardbackgroundimage.png?scale=2&version={Uri.EscapeDataString(v)}");
            return Cdnify(uri);
        }

        private Uri Cdnify(Uri uri)
        {
            if (uri is null)
            {
                throw new ArgumentNullException(nameof(uri));
            }

            var builder = new UriBuilder(uri);

            // Only an exact host match is rewritten, and UriBuilder keeps the scheme, path and
            // query unchanged.
            if (builder.Host == "api.service.example")
            {
                builder.Host = "apicache.service.example";
            }

            return builder.Uri;
        }
    }
}
