/*
 * Represents an operation's outcome; the private constructor means results come only from the
 * shared SuccessOperation instance, whose Exception is null, or from FailedOperation, which wraps
 * the given exception with Failed status in a new object each call.
 */
using System;

namespace NorneDex.Native.Domain.AtomicOperation
{
    /// <summary>
    /// The outcome of an operation, with the exception when it failed.
    /// </summary>
    public class OperationResult
    {
        public static OperationResult SuccessOperation { get; } = new OperationResult(OperationStatus.Success, null);

        public OperationStatus Status { get; }

        public Exception Exception { get; }

        private OperationResult(OperationStatus status, Exception exception)
        {
            Status = status;
            Exception = exception;
        }

        public static OperationResult FailedOperation(Exception exception)
        {
            return new OperationResult(OperationStatus.Failed, exception);
        }
    }
}
