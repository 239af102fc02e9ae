/*
 * Runs delegates on the Xamarin.Forms main thread and gives callers a task that ends with the
 * delegate's result or exception. Every overload wraps its delegate and forwards it to the generic
 * Func<Task<TResult>> overload, which is the only one that schedules work.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using Xamarin.Forms;

namespace cyrolin.Core.Services
{
    class MainThreadService : IMainThreadService
    {
        public Task RunOnMainThread(Action action)
        {
            if (action is null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            return RunOnMainThread(() =>
            {
                action.Invoke();

                return Task.CompletedTask;
            });
        }

        public Task<TResult> RunOnMainThread<TResult>(Func<TResult> function)
        {
            if (function is null)
            {
                throw new ArgumentNullException(nameof(function));
            }

            return RunOnMainThread(() => Task.FromResult(function.Invoke()));
        }

        public Task RunOnMainThread(Func<Task> function)
        {
            if (function is null)
            {
                throw new ArgumentNullException(nameof(function));
            }

            return RunOnMainThread(async () =>
            {
                await function.Invoke().ConfigureAwait(false);
                // Void work gets a null result so it fits the generic path, and the returned
                // Task<object?> is exposed as a plain Task.
                return (object?)null;
            });
        }

        public Task<TResult> RunOnMainThread<TResult>(Func<Task<TResult>> function)
        {
            if (function is null)
            {
                throw new ArgumentNullException(nameof(function));
            }

            var tcs = new TaskCompletionSource<TResult>();

            // The work is queued rather than run inline, so the returned task can still be pending
            // when this method returns, even on the main thread. Synchronous throws from the
            // delegate are caught as well and surface through the task.
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // ConfigureAwait(false) only affects where SetResult runs, not the delegate's
                    // own continuations.
                    var result = await function.Invoke().ConfigureAwait(false);

                    tcs.SetResult(result);
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            });

            return tcs.Task;
        }
    }
}
