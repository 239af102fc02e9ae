/*
 * Records and reads review states for one app, with both calls under the app's escaped reviews
 * path.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Apps;

namespace NorneDex.Shared.DTO.Client.Apps
{
    /// <summary>
    /// Auth policies:
    ///
    /// - App
    /// </summary>
    public class ReviewsRoute : AppRouteBase
    {
        public ReviewsRoute(ApiClient client, string appId) : base(client, appId) { }

        /// <summary>
        /// Only the state is sent, wrapped in a review request; the service's reply is read as the
        /// resulting review.
        /// </summary>
        public Task<AppReview> PostAsync(ResourceReviewState state) =>
            Client.InvokeAsync<AppReview>($"apps/{Uri.EscapeDataString(AppId)}/reviews", HttpMethod.Post, new AppReviewRequest { State = state });


        public Task<AppReview> GetLatestAsync() =>
            Client.InvokeAsync<AppReview>($"apps/{Uri.EscapeDataString(AppId)}/reviews/latest", HttpMethod.Get);
    }
}
