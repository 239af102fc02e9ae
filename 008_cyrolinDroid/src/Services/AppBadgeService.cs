/*
 * Overrides the base badge update with an empty method, so any value passed leaves the badge
 * unchanged.
 */
using Android.Content.PM;
using Android.Content;
using NorneDex.Native.Domain;
using NorneDex.Native.Infrastructure;

namespace cyrolin.Droid.Services
{
    class AppBadgeService : AppBadgeServiceBase
    {
        public override void UpdateBadge(int value)
        {
        }
    }
}
