/*
 * Declares the payloads of app-wide telemetry events as records nested in one static class, each
 * deriving from TelemetryEvent either directly or through an abstract intermediate record. The
 * intermediate records hold positional values that their subtypes must pass through their
 * constructors. The remaining fields are nullable settable properties, so a caller fills in only
 * what it measured. Because they are records, two events compare equal only when their runtime
 * type and every field value match.
 */
using System;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Domain.Telemetry.Primitives;

namespace NorneDex.Native.Domain.Telemetry.Events;

public static class GlobalEvents
{
    /// <summary>
    /// The three timings are independent nullable values, and nothing here requires TotalMs to
    /// equal OnlineMs plus LocalMs.
    /// </summary>
    public record Search : TelemetryEvent
    {
        public string? SearchTerm { get; set; }
        public long? TotalMs { get; set; }
        public long? OnlineMs { get; set; }
        public long? LocalMs { get; set; }
    }
    
    public record ResetPrompts : TelemetryEvent
    {
        public int? Entries { get; set; }
        public long? DurationMs { get; set; }
    }
    
    public record SingleAppMode : TelemetryEvent;
    
    public record WelcomePageShown : TelemetryEvent;
    
    public record WelcomePageNotShown : TelemetryEvent
    {
        public string? Reason { get; set; }
    }
    
    public record WelcomePageSignUpButtonClicked : TelemetryEvent;
    
    public record DashboardChartShowFullscreen : TelemetryEvent;
    
    public record ChartFullscreen : TelemetryEvent;
    
    public record ChartExported : TelemetryEvent;
    
    public record SchedulerJumpToToday : TelemetryEvent;
    
    public record UserRegionOverride : TelemetryEvent
    {
        public string? Initial { get; set; }
        
        public string? New { get; set; }
        
        public string? Native { get; set; }
    }
    
    /// <summary>
    /// Every migration event must supply MigrationVersion through its constructor, so the value
    /// sits on the shared base rather than being repeated as a settable property on each subtype.
    /// </summary>
    public abstract record DatabaseMigrationEvent
        (int? MigrationVersion) : TelemetryEvent;
    
    /// <summary>
    /// Because the parameter shares its name and type with the inherited MigrationVersion, it is
    /// passed to the base constructor and reuses the base property instead of declaring a second
    /// one.
    /// </summary>
    public record DatabaseMigrationStarted(int? MigrationVersion) : DatabaseMigrationEvent(MigrationVersion)
    {
        public int? CurrentVersion { get; set; }
    }
    
    public record DatabaseMigrationSummary(int? MigrationVersion) : DatabaseMigrationEvent(MigrationVersion)
    {
        public string? Items { get; set; }
        public string? Duration { get; set; }
        public long? TotalMs { get; set; }
        public string? Exception { get; set; }
    }
    
    public record DatabaseKeyMigration : TelemetryEvent;
    
    public record InvalidTitleBarHeight : TelemetryEvent
    {
        public double? MeasuredHeight { get; set; }
    }
    
    public record InvalidChartHeight : TelemetryEvent
    {
        public double? MeasuredHeight { get; set; }
    }
    
    public record AccessTokenRefreshed : TelemetryEvent;
    
    public record AccessTokenNotRefreshed : TelemetryEvent
    {
        public string? Reason { get; set; }
    }
    
    public record ReAuthenticateStarted : TelemetryEvent;
    
    public record ReAuthenticateCompleted : TelemetryEvent;
    
    public record ReAuthenticateCanceled : TelemetryEvent
    {
        public string? Reason { get; set; }
    }
    
    /// <summary>
    /// LoginType and LoginProvider are both nullable, so a login event can be built even when the
    /// flow never learned which type or provider was used.
    /// </summary>
    public abstract record LoginEvent
        (LoginType? LoginType, LoginProvider? LoginProvider) : TelemetryEvent;
    
    public record LoginSuccessful
        (LoginType? LoginType, LoginProvider? LoginProvider) : LoginEvent(LoginType, LoginProvider);

    
    public record LoginCanceled
        (LoginType? LoginType, LoginProvider? LoginProvider) : LoginEvent(LoginType, LoginProvider);
    
    public record LoginFailed
        (LoginType? LoginType, LoginProvider? LoginProvider) : LoginEvent(LoginType, LoginProvider)
    {
        public string? Exception { get; set; }
    }
    
    /// <summary>
    /// Unlike the login events, Type is a non-nullable string, so every account-creation event must
    /// be given one.
    /// </summary>
    public abstract record AccountCreationEvent(string Type) : TelemetryEvent;
    
    public record AccountCreated(string Type) : AccountCreationEvent(Type);

    public record AccountCreateAttempt(string Type) : AccountCreationEvent(Type);
    
    public record LocationResult : TelemetryEvent
    {
        public string? Result { get; set; }
        
        public double? Accuracy { get; set; }
        
        public long? DurationMs { get; set; }
    }
    
    public record LocationError : TelemetryEvent
    {
        public string? Exception { get; set; }
    }
    
    /// <summary>
    /// This inherits Result, Accuracy and DurationMs unchanged, and record equality includes the
    /// runtime type, so a cached result never equals a LocationResult with the same values.
    /// </summary>
    public record CachedLocationResult : LocationResult;

    public record CachedLocationError : LocationError;
    
    public record GooglePlayServicesNotAvailable : TelemetryEvent
    {
        public int? ErrorCode { get; set; }
    }
    
    public record PendingInvitationReceived : TelemetryEvent;
    
    public record InvitationAccepted : TelemetryEvent;
    
    /// <summary>
    /// ResourceId is a non-nullable Guid, so the event always carries an identifier, though it may
    /// be Guid.Empty.
    /// </summary>
    public record ResourceNotFound(Guid ResourceId) : TelemetryEvent;
    
    public record BranchLinkTriggered : TelemetryEvent
    {
        public string? UtmMedium { get; set; }
    }
    
    public record DeleteAccountFailed : TelemetryEvent
    {
        public string? Exception { get; set; }
    }
    
    public record AccountDeleted : TelemetryEvent;
    
    public record PushNotificationTapped : TelemetryEvent;
}
