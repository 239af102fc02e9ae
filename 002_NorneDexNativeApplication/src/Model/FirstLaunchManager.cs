using NorneDex.Native.Domain;

namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Tells whether the app runs for the first time on this device. The answer is taken once, when
    /// the manager is created, and the launch is recorded at the same time, so later launches are
    /// not first ones.
    /// </summary>
    public class FirstLaunchManager
    {
        public bool IsFirstLaunch { get; }

        public FirstLaunchManager()
        {
            IsFirstLaunch = !ServiceLocatorCore.SettingsService.WelcomePresented;
            ServiceLocatorCore.SettingsService.WelcomePresented = true;
        }
    }
}
