// Stands in for FFImageLoading.Work's TaskParameter, a described image load, and ITransformation,
// the kind of the transformations an image view applies.
using System.Threading.Tasks;

namespace FFImageLoading.Work
{
    public class TaskParameter
    {
        private readonly ImageService _imageService;
        private readonly string _url;

        internal TaskParameter(ImageService imageService, string url)
        {
            _imageService = imageService;
            _url = url;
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
