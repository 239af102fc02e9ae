/*
 * Runs an action on a newly started thread with a 10 MiB stack (1024 * 1024 * 10 bytes). The
 * returned task completes when the action returns, or faults with the exception the action threw.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace NorneDex.Shared.DAL.FlexCel.Utils
{
    public static class ThreadHelper
    {

        /// <summary>
        /// Replaceable thread starter. The returned task completes only if this delegate runs the
        /// start delegate it receives.
        /// </summary>
        public static ThreadInitializer ThreadInitializer { get; set; } =
            (start, stackSize) => new Thread(start, stackSize).Start();

        public static Task RunWithBigStackAsync(Action action)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            var tcs = new TaskCompletionSource<object>();

            var stackSize = 1024 * 1024 * 10;

            ThreadInitializer(
                () =>
                {
                    try
                    {
                        action();
                        tcs.TrySetResult(null);
                    }
                    catch (Exception e)
                    {
                        tcs.TrySetException(e);
                    }
                }, stackSize);

            return tcs.Task;
        }
    }
}
