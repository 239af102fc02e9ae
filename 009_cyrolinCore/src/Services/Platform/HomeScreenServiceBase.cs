/*
 * Shared home screen logic: the feature is supported if the platform says so natively and no build
 * flag turns it off. A request records telemetry and then updates the app's stored settings.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Application.Constants;
using NorneDex.Native.Domain;
using static NorneDex.Native.Domain.Telemetry.Events.AppEvents;
using NorneDex.Shared.DTO;

namespace cyrolin.Core.Services.Platform
{
    public abstract class HomeScreenServiceBase : IHomeScreenService
    {
        #region Properties

        protected abstract bool IsSupportedNatively { get; }

        
        public bool IsSupported
        {
            get
            {
                // The FLAG_DISABLE_ADDTOHOMESCREEN build flag takes precedence and yields false
                // without asking the platform.
                var buildFlags = ServiceLocatorCore.EnvironmentService.BuildFlags;
                if (buildFlags.Contains("FLAG_DISABLE_ADDTOHOMESCREEN"))
                    return false;
                return IsSupportedNatively;
            }
        }

        #endregion

        #region Methods

        public virtual async Task RequestAddToHomeScreenAsync(AppPublic app)
        {
            if (app == null)
                throw new ArgumentNullException(nameof(app));

            ServiceLocatorCore.TelemetryService.TrackEvent(new AddToHomeScreen(app));

            var settings = await ServiceLocatorCore.ResourceSettingsService.GetSettingsAsync(app.Id);
            // Sets the open counter one past GlobalVars.AddToHomeScreenAfterOpens (6 when that is
            // 5), so it already exceeds the threshold; reading before writing keeps the other
            // settings fields.
            settings.OpenCounter = GlobalVars.AddToHomeScreenAfterOpens + 1;
            await ServiceLocatorCore.ResourceSettingsService.SetSettingsAsync(app.Id, settings);
        }

        public virtual Task<bool> IsAddedToHomeScreenAsync(AppPublic app)
        {
            // The default answer is always false; subclasses may override it.
            return Task.FromResult(false);
        }

        #endregion
    }
}
