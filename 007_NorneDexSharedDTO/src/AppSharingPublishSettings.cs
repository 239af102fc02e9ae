/*
 * The same three visibility flags ResourcePublic carries, grouped for sharing.
 */
namespace NorneDex.Shared.DTO
{
    public class AppSharingPublishSettings
    {
         public bool IsPrototype { get; set; } 
         public bool IsPrivate { get; set; } 
         public bool IsHidden { get; set; } 
    }
}
