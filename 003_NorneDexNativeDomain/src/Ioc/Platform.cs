namespace NorneDex.Native.Configuration.Ioc
{
    /// <summary>
    /// The platform the app runs on; it decides which platform implementations the container takes.
    /// </summary>
    public enum Platform
    {
        Android,
        iOS,
    }
}
