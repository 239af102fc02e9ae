/*
 * Carries the message text of an app update notification.
 */
namespace NorneDex.Shared.DTO
{
    public class AppUpdateNotificationRequest
    {
        public string Message { get; set; }
    }
}
