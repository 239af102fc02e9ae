using System;

namespace NorneDex.Shared.DTO
{
    [Obsolete("please consider using IResourceReferenceDescriptor for flattening the DTOs")]
    public class CardEntityData : UserCreatedEntityData
    {
        
        /// <summary>
        /// Name of AppUser or Location
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Description of AppUser or Location
        /// </summary>
        public string Description { get; set; }

        /// <summary> 
        /// AppUser/Location shown within Cards on click on Info-Button
        /// </summary>
        public string HelpPage { get; set; }

        /// <summary>
        /// Config of cards
        /// </summary>
        public string CardDefinitions { get; set; }
    }
}
