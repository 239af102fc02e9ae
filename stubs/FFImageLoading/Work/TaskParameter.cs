// Stands in for FFImageLoading.Work's TaskParameter, a described image load, and ITransformation,
// the kind of the transformations an image view applies.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        private readonly ImageService _imageService;
        private readonly string _url;
        private readonly Func<CancellationToken, Task<Stream>> _stream;

        internal TaskParameter(ImageService imageService, string url)
        {
            _imageService = imageService;
            _url = url;
        }

        internal TaskParameter(ImageService imageService, Func<CancellationToken, Task<Stream>> stream)
        {
            _imageService = imageService;
            _stream = stream;
        }

        /// <summary>
        /// The image shown while this one loads.
        /// </summary>
        public string LoadingPlaceholderPath { get; private set; }

        /// <summary>
        /// Run once the image has been given to its target.
        /// </summary>
        internal Action OnSuccess { get; private set; }

        public TaskParameter LoadingPlaceholder(string path)
        {
            LoadingPlaceholderPath = path;
            return this;
        }

        public TaskParameter Success(Action action)
        {
            OnSuccess = action;
            return this;
        }

        /// <summary>
        /// Loads the image: a URL's into the service's cache, a stream's by reading it to its end. Throws when the
        /// image cannot be had.
        /// </summary>
        internal async Task LoadAsync(CancellationToken cancellationToken)
        {
            if (_stream == null)
            {
                await _imageService.LoadIntoCacheAsync(_url).ConfigureAwait(false);
                return;
            }

            using (var stream = await _stream(cancellationToken).ConfigureAwait(false))
            {
                await stream.CopyToAsync(Stream.Null, cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Loads the image into the service's cache, so a later display does not wait for it.
        /// Throws when the image cannot be fetched.
        /// </summary>
        public Task PreloadAsync()
        {
            return _imageService.LoadIntoCacheAsync(_url);
        }
    }

    /// <summary>
    /// A change applied to an image before it is shown, such as cutting it to a circle.
    /// </summary>
    public interface ITransformation
    {
    }
}
