using NorneDex.Shared.DTO;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for updating the application's badge on the home screen.
    /// </summary>
    public interface IAppBadgeService
    {
        /// <summary>
        /// Updates the app badge to a specific value.
        /// </summary>
        /// <param name="value">Value to set to (usually 0).</param>
        void UpdateBadge(int value);
    }
}
