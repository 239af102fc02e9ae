/*
 * Installation record whose stored DTO is the public app description.
 */
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain.ResourceInstallation
{
    public class AppInstallation : Installation<AppPublic>
    {
    }
}
