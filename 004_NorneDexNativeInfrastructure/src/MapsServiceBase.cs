using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Opens addresses in the platform's maps app.
    /// </summary>
    public abstract class MapsServiceBase : IMapsService
    {
        public abstract void OpenAddress(string address);
    }
}
