using System.Threading.Tasks;
using Xamarin.Essentials;

namespace NorneDex.Native.Application.Services
{
	class PermissionsService : IPermissionsService
	{
		/// <summary>
		/// Checks first so a user who has already granted permission is never prompted; any status
		/// other than Granted after the prompt counts as refusal.
		/// </summary>
		public async Task<bool> RequestPermissionAsync<T>() where T : Permissions.BasePermission, new()
		{
			// The continuation, including the request below, stays on the captured context so
			// the permission prompt is shown from the calling (UI) thread.
			var status = await CheckPermissionGrantedAsync<T>();
			if (!status)
			{
				var permissionStatus = await Permissions.RequestAsync<T>();
				if (permissionStatus != PermissionStatus.Granted)
					return false;
			}

			return true;
		}

		public async Task<bool> CheckPermissionGrantedAsync<T>() where T : Permissions.BasePermission, new()
		{
			var status = await Permissions.CheckStatusAsync<T>().ConfigureAwait(false);
			return status == PermissionStatus.Granted;
		}
	}
}
