using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Push notifications: registration with the platform and the backend, and the actions they carry.
    /// </summary>
    public interface IPushNotificationService
    {
        void RegisterPushNotifications();

        Task RegisterWithBackendAsync(string token);

        void ProcessAction(string action);
    }
}
