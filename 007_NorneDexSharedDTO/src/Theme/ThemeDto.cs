using System;

namespace NorneDex.Shared.DTO.Theme
{
    /// <summary>
    /// A theme owned by a team, carrying its definition text and a version value.
    /// </summary>
    public class ThemeDto
    {
        /// <summary>
        /// The theme ID.
        /// </summary>
       public Guid Id { get; set; }

       /// <summary>
       /// Display name of the theme.
       /// </summary>
       public string Name { get; set; }

       /// <summary>
       /// Free-text description and a preview image address; neither is checked here.
       /// </summary>
       public string Description { get; set; }
       public string ImageUrl { get; set; }

        /// <summary>
        /// The theme definition.
        /// </summary>
        public string Definition { get; set; }

        /// <summary>
        /// The creation timestamp.
        /// </summary>
        public DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// The update timestamp.
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// The version of the theme.
        /// </summary>
        public byte[] Version { get; set; }

        /// <summary>
        /// The team Id.
        /// </summary>
        public Guid TeamId { get; set; }
    }
}
