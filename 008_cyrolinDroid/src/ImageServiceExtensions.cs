using System;

using FFImageLoading;
using FFImageLoading.Work;

using Xamarin.Forms;

namespace cyrolin.Droid
{
    internal static class ImageServiceExtensions
    {
        /// <summary>
        /// Describes the load of a Forms image source, a web address or a stream, showing the
        /// placeholder image (if any) while it loads.
        /// </summary>
        public static TaskParameter LoadSource(this ImageService imageService, ImageSource source, string placeholder)
        {
            TaskParameter task;
            switch (source)
            {
                case UriImageSource uriImageSource:
                    task = imageService.LoadUrl(uriImageSource.Uri.AbsoluteUri);
                    break;

                case StreamImageSource streamImageSource:
                    task = imageService.LoadStream(streamImageSource.Stream);
                    break;

                default:
                    throw new NotSupportedException("Unsupported image source: " + source?.GetType());
            }

            return string.IsNullOrEmpty(placeholder) ? task : task.LoadingPlaceholder(placeholder);
        }
    }
}
