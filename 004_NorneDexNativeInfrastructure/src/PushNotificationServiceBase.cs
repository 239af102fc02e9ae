using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    /// <summary>
    /// Push notifications: each platform registers with its push service and the backend; the action a notification carries is a deep link that the app opens.
    /// </summary>
    public abstract class PushNotificationServiceBase : IPushNotificationService
    {
        public abstract void RegisterPushNotifications();

        public abstract Task RegisterWithBackendAsync(string token);

        public virtual void ProcessAction(string action)
        {
            if (string.IsNullOrEmpty(action))
            {
                return;
            }

            ServiceLocatorCore.DeepLinkManager.ProcessDeepLinkAsync(action);
        }
    }
}
