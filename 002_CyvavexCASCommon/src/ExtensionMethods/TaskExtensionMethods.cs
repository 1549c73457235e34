/*
 * Lets an awaiting caller give up on a task once a cancellation token fires, without stopping the
 * task itself. A token registration completes a private signal task, and Task.WhenAny decides
 * which of the two finished first.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Cyvavex.CAS.Common.ExtensionMethods
{
    public static class TaskExtensionMethods
    {
        public static async Task<T> WithCancellation<T>(this Task<T> task, CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<bool>();
            // Disposing the registration when the block exits keeps the callback from firing after
            // the wait is over.
            using (cancellationToken.Register(s => ((TaskCompletionSource<bool>)s).TrySetResult(true), tcs))
            {
                if (task != await Task.WhenAny(task, tcs.Task))
                {
                    throw new OperationCanceledException(cancellationToken);
                }
            }
            return await task;
        }
    }
}
