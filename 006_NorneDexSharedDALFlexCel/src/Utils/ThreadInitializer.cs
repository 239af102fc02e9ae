using System.Threading;

namespace NorneDex.Shared.DAL.FlexCel.Utils
{
    /// <summary>
    /// Starts a thread that runs start with a stack of maxStackSize bytes.
    /// </summary>
    public delegate void ThreadInitializer(ThreadStart start, int maxStackSize);
}
