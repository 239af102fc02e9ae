/*
 * Checks or requests a Xamarin.Essentials permission chosen by type argument; the new() constraint
 * lets an implementation create the permission instance itself.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.Services
{
    public interface IPermissionsService
    {
        Task<bool> CheckPermissionGrantedAsync<T>() where T : Permissions.BasePermission, new();

        Task<bool> RequestPermissionAsync<T>() where T : Permissions.BasePermission, new();
    }
}
