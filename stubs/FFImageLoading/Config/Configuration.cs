// Stands in for FFImageLoading.Config's Configuration: the settings the image service loads with.
using System.Net.Http;

namespace FFImageLoading.Config
{
    public class Configuration
    {
        /// <summary>
        /// The client images are fetched with; null: a plain HttpClient.
        /// </summary>
        public HttpClient HttpClient { get; set; }
    }
}
