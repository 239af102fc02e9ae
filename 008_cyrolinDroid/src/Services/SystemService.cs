/*
 * Answers platform questions. App links count as supported only when Google Play services report
 * success, and the region is the country code of the app's current locale.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
	class SystemService : SystemServiceBase
	{
		public override bool SupportsAppLinks
		{
			get
			{
				var supportValue = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Application.Context);
				return supportValue == ConnectionResult.Success;
			}
		}

		public override string CurrentRegion
		{
			get
			{
				return Application.Context.Resources.Configuration.Locale.Country;
			}
		}
	}
}
