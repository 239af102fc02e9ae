/*
 * Defines app-level telemetry events as nested records, each deriving from AppEvent and handing
 * its TelemetryApp to the base constructor. Three of them override GetEventName with a fixed
 * string. The rest rely on whatever AppEvent supplies. Some records add nullable properties that
 * callers fill in with object initializers after construction.
 */
#region

using NorneDex.Native.Domain.Telemetry.Primitives;
using NorneDex.Shared.DTO.Enums;

#endregion

namespace NorneDex.Native.Domain.Telemetry.Events;

public static class AppEvents
{
    #region

    /// <summary>
    /// The returned literal is used exactly as written, so editing it changes this event's name.
    /// </summary>
    public record OpenApp(TelemetryApp App) : AppEvent(App)
    {
        public override string GetEventName()
        {
            return "lanrera";
        }
    }

    public record InstallApp(TelemetryApp App) : AppEvent(App)
    {
        public override string GetEventName()
        {
            return "installapp";
        }
    }

    public record UninstallApp(TelemetryApp App) : AppEvent(App)
    {
        public override string GetEventName()
        {
            return "uninstallapp";
        }
    }

    /// <summary>
    /// Both properties are nullable and unset by default, so null means the caller did not supply a
    /// value.
    /// </summary>
    public record AppDataLoaded(TelemetryApp App) : AppEvent(App)
    {
        public int? DataSize { get; set; }

        public bool? LoadedFromCache { get; set; }
    }

    /// <summary>
    /// Records with no body add no data and no GetEventName override, so their event name comes
    /// from AppEvent.
    /// </summary>
    public record LoadContent(TelemetryApp App) : AppEvent(App);

    public record UploadCalculation(TelemetryApp App) : AppEvent(App);

    public record UploadPendingCalculations(TelemetryApp App) : AppEvent(App);

    public record AddToHomeScreen(TelemetryApp App) : AppEvent(App);

    public record TermsOfUseOpened(TelemetryApp App) : AppEvent(App);

    public record TermsOfUseAccepted(TelemetryApp App) : AppEvent(App);

    public record TermsOfUseDenied(TelemetryApp App) : AppEvent(App);

    public record TermsOfUseViewed(TelemetryApp App) : AppEvent(App);

    public record PrivacyPolicyViewed(TelemetryApp App) : AppEvent(App);

    /// <summary>
    /// All four context properties are optional and are filled in independently of one another.
    /// </summary>
    public record ActionTriggered(TelemetryApp App) : AppEvent(App)
    {
        public Branding? Branding { get; set; }

        public string? AddedFrom { get; set; }

        public string? ActionType { get; set; }

        public string? ElementType { get; set; }
    }

    public record BrandingNotRetrieved(TelemetryApp App) : AppEvent(App);

    public record DefaultDataProviderDownloadStarted(TelemetryApp App) : AppEvent(App);

    public record DefaultDataProviderMatchUrl(TelemetryApp App) : AppEvent(App);

    public record ImageProcessed(TelemetryApp App) : AppEvent(App)
    {
        public TelemetryImageSource? ImageSource { get; set; }

        public int? SourceSize { get; set; }

        public string? SourceExtension { get; set; }

        public int? ProcessedSize { get; set; }

        public string? ProcessedExtension { get; set; }

        /// <summary>
        /// SizeReduction is stored as given and is never computed here from SourceSize and
        /// ProcessedSize, so callers must keep the three values consistent.
        /// </summary>
        public int? SizeReduction { get; set; }
    }

    #endregion
}
