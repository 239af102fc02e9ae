namespace NorneDex.Shared.DTO.Apps
{
    /// <summary>
    /// The state of a resource's review.
    /// </summary>
    public enum ResourceReviewState
    {
    }
}
