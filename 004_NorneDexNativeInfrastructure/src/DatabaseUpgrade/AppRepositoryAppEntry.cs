/*
 * Repository entry for an app, recording whether its sheet was loaded.
 */
namespace NorneDex.Native.Infrastructure.DatabaseUpgrade
{
    internal class AppRepositoryAppEntry : AppRepositoryEntry
    {
        public bool SheetLoaded { get; set; }
    }
}
