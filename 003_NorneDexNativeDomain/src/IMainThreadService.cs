using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for providing access to the device's main thread.
    /// </summary>
    public interface IMainThreadService
    {
        /// <summary>
        /// Runs an action on the device's main thread. If the executing operation is already on the main thread, it will run it directly.
        /// </summary>
        /// <param name="action">Action to run.</param>
        Task RunOnMainThread(Action action);

        /// <summary>
        /// Runs a function on the device's main thread, where the return value is passed on to the caller.
        /// If the executing operation is already on the main thread, it will run it directly.
        /// </summary>
        /// <param name="function">Function to run.</param>
        /// <typeparam name="TResult">Result of the function.</typeparam>
        /// <returns>Result of the function.</returns>
        Task<TResult> RunOnMainThread<TResult>(Func<TResult> function);

        /// <summary>
        /// Runs a task on the device's main thread.
        /// If the executing operation is already on the main thread, it will run it directly.
        /// </summary>
        /// <param name="function">Task to run.</param>
        /// <returns>Task that can be awaited .</returns>
        Task RunOnMainThread(Func<Task> function);

        /// <summary>
        /// Runs a task on the device's main thread, where the result ofthe task is passed on to the caller.
        /// If the executing operation is already on the main thread, it will run it directly.
        /// </summary>
        /// <param name="function">Task to run.</param>
        /// <typeparam name="TResult">Result of the task.</typeparam>
        /// <returns>Result of the task.</returns>
        Task<TResult> RunOnMainThread<TResult>(Func<Task<TResult>> function);
    }
}
