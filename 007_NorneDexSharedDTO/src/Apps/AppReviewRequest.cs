namespace NorneDex.Shared.DTO.Apps
{
    /// <summary>
    /// Asks for a review of an app in the given state.
    /// </summary>
    public class AppReviewRequest
    {
        public ResourceReviewState State { get; set; }
    }
}
