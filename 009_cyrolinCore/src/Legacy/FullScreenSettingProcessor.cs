using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// Reads and keeps the user's full-screen choice for one app in the app's resource settings;
    /// null means the user made no choice.
    /// </summary>
    public class FullScreenSettingProcessor
    {
        private readonly string _appId;

        public FullScreenSettingProcessor(string appId)
        {
            _appId = appId ?? throw new ArgumentNullException(nameof(appId));
        }

        public async Task<bool?> GetAsync()
        {
            var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(_appId);
            return settings.DidUserChooseFullscreen;
        }

        public async Task SaveAsync(bool? fullScreen)
        {
            var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(_appId);
            settings.DidUserChooseFullscreen = fullScreen;
            await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(_appId, settings);
        }
    }
}
