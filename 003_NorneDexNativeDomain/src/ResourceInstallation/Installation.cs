/*
 * Installation state kept in the cache: the resource DTO, the package flag and the content-loaded
 * flag.
 */
namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class Installation<TDto>
    {
        public TDto Dto { get; set; }
        public bool IsPackage { get; set; }
        public bool ContentLoaded { get; set; }
    }
}
