// Stands in for FFImageLoading's Android part (FFImageLoading.Platform): loading an image into an
// Android ImageView. The image is fetched but, as nothing is drawn on this host, not decoded or
// shown.
using System;
using System.Threading;
using Android.Widget;
using FFImageLoading.Work;

namespace FFImageLoading
{
    public static class TaskParameterPlatformExtensions
    {
        /// <summary>
        /// Starts the load; once the image is had, the success callback runs on the thread that
        /// started it (the main thread). A failed or cancelled load runs nothing.
        /// </summary>
        public static IScheduledWork Into(this TaskParameter parameters, ImageView imageView)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            if (imageView == null)
            {
                throw new ArgumentNullException(nameof(imageView));
            }

            var work = new ImageViewWork();
            work.Run(parameters);
            return work;
        }

        private sealed class ImageViewWork : IScheduledWork
        {
            private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();

            public void Cancel()
            {
                _cancellation.Cancel();
            }

            internal async void Run(TaskParameter parameters)
            {
                try
                {
                    await parameters.LoadAsync(_cancellation.Token);
                }
                catch (Exception e)
                {
                    Console.WriteLine("[FFImageLoading] image not loaded: " + e.Message);
                    return;
                }

                if (!_cancellation.IsCancellationRequested)
                {
                    parameters.OnSuccess?.Invoke();
                }
            }
        }
    }
}
