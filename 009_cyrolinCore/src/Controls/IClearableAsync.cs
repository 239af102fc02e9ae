using System.Threading.Tasks;

namespace cyrolin.Core.Controls
{
    /// <summary>
    /// A picker whose value can be cleared; the platform pickers offer a Clear button for it.
    /// </summary>
    public interface IClearableAsync
    {
        Task ClearAsync();
    }
}
