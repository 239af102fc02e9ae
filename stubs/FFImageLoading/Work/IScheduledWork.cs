// Stands in for FFImageLoading.Work's IScheduledWork: an image load under way, which can be
// cancelled.
namespace FFImageLoading.Work
{
    public interface IScheduledWork
    {
        /// <summary>
        /// Stops the load; the image is not given to its target.
        /// </summary>
        void Cancel();
    }
}
