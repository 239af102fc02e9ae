namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// URLs that point to different surfaces of one app.
    /// </summary>
    public class AppBuilderAppLinks
    {
        /// <summary>
        /// Link to the app in the User Interface.
        /// </summary>
        public string LaunchUrl { get; set; }

        /// <summary>
        /// Link to the configuration of the app in the Backend.
        /// </summary>
        public string ConfigUrl { get; set; }

        /// <summary>
        /// Link to share the app.
        /// </summary>
        public string ShareLink { get; set; }
    }
}
