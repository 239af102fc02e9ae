namespace NorneDex.Native.Domain.AtomicOperation
{
    /// <summary>
    /// Whether an operation succeeded.
    /// </summary>
    public enum OperationStatus
    {
        Success,
        Failed,
    }
}
