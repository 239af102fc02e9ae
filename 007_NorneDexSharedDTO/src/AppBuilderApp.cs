namespace NorneDex.Shared.DTO
{
    /// <summary>
    /// Summary of an app together with the links used to launch, configure and share it.
    /// </summary>
    public class AppBuilderApp
    {
        /// <summary>
        /// Id of the App.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Name of the App.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// URL to the data of the App.
        /// </summary>
        public string DataUrl { get; set; }

        /// <summary>
        /// Email of the owner.
        /// </summary>
        public string OwnerEmail { get; set; }

        /// <summary>
        /// Flag if the App is private.
        /// </summary>
        public bool IsPrivate { get; set; }

        /// <summary>
        /// Flag if the App is hidden.
        /// </summary>
        public bool IsHidden { get; set; }

        /// <summary>
        /// Flag if the App is a prototype.
        /// </summary>
        public bool IsPrototype { get; set; }

        /// <summary>
        /// Links belonging to the App.
        /// </summary>
        public AppBuilderAppLinks Links { get; set; }

        /// <summary>
        /// Alternative templates for generated the App
        /// </summary>
        public string[] AlternativeTemplates { get; set; }
    }
}
