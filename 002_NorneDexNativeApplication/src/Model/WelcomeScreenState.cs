namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Whether the welcome screen may be shown on a first launch. Branded clients leave it out; this
    /// client carries no branding, so it is shown.
    /// </summary>
    public class WelcomeScreenState
    {
        public bool IsEnabled => true;
    }
}
