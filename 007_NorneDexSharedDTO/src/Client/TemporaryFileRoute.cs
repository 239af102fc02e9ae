/*
 * Uploads a stream as a two-part multipart POST and returns the server's reply as a string file
 * identifier. The first part is JSON with the extension, and the second is the stream, wrapped so
 * that each read can report progress.
 */
using NorneDex.Shared.DTO;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NorneDex.Shared.DTO.Client
{
    public class TemporaryFileRoute : Route
    {
        public TemporaryFileRoute(ApiClient client) : base(client)
        {
        }

        /// <summary>
        ///     Uploads a file to a temporary location.
        /// </summary>
        /// <param name="stream">The file stream.</param>
        /// <param name="extension">The file extension.</param>
        /// <param name="progress">The action processing the progress notifications.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The file identifier.</returns>
        /// <exception cref="ArgumentNullException">The stream is null -or- The extension is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<string> UploadAsync(
            Stream stream,
            string extension,
            Action<double>? progress = null,
            CancellationToken cancellationToken = default
        )
        {
            // Both checks run before any content is built. The method is not async, so a null
            // argument throws at the call rather than inside the returned task.
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            if (extension == null)
            {
                throw new ArgumentNullException(nameof(extension));
            }

            var dto = new TemporaryFile
            {
                Extension = extension
            };

            // The JSON metadata comes first and the file bytes second. StreamContent reads the
            // stream only as the request body is written, so progress arrives during the upload.
            var content = new MultipartContent
            {
                new StringContent(JsonConvert.SerializeObject(dto), System.Text.Encoding.UTF8, "application/json"),
                new StreamContent(new ProgressStream(stream, progress))
            };

            return Client.InvokeAsync<string>("TemporaryFile", HttpMethod.Post, (HttpContent?) content, null, null, cancellationToken);
        }

        private class ProgressStream : ProxyStream
        {
            private readonly Action<double>? _progress;

            public ProgressStream(Stream inner, Action<double>? progress = null) : base(inner)
            {
                _progress = progress;
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                var r = base.Read(buffer, offset, count);

                // With no callback, the read is passed through unchanged.
                if (_progress == null)
                {
                    return r;
                }

                // The report comes after the read, as a fraction of the total. For example, after
                // 512 of 2048 bytes it passes 0.25. An empty stream gives 0/0, which in double
                // arithmetic is NaN rather than an exception.
                _progress(Position / (double) Length);

                return r;
            }
        }
    }
}
