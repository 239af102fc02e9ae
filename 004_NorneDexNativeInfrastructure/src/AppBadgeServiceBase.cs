using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// The number on the app's icon.
    /// </summary>
    public abstract class AppBadgeServiceBase : IAppBadgeService
    {
        public abstract void UpdateBadge(int value);
    }
}
