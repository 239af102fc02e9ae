/*
 * Shares a resource. Callers can test whether sharing is possible, share directly, share a link,
 * or get a function-menu button that shares. appPage is optional on the direct and button forms.
 */
using System.Threading.Tasks;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Application.Services
{
    public interface IResourceSharingService
    {
        Task<bool> CanShareResourceAsync(ResourcePublic resource);

        void Share(
            ResourcePublic resource,
            ResourceType type,
            IApplicationPage appPage = null);

        FunctionActionViewModel CreateShareMenuButton(
            ResourcePublic resource,
            ResourceType type,
            IApplicationPage appPage = null);

        Task ShareLinkAsync(ResourcePublic resource, ResourceType type);
    }
}
