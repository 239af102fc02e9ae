using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Places calls through the platform's phone app.
    /// </summary>
    public abstract class CommunicationServiceBase : ICommunicationService
    {
        public abstract void Call(string number, string displayName);
    }
}
