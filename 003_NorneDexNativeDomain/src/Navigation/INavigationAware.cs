using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Navigation
{
    /// <summary>
    /// A page that is asked before it is left, and may keep the user on it.
    /// </summary>
    public interface INavigationAware
    {
        /// <summary>
        /// True when the page may be left.
        /// </summary>
        Task<bool> CanLeaveAsync();
    }
}
