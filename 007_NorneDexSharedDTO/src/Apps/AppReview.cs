namespace NorneDex.Shared.DTO.Apps
{
    /// <summary>
    /// A review of an app, as the server answers it.
    /// </summary>
    public class AppReview
    {
    }
}
