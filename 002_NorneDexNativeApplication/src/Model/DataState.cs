namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Data loading state; LoadingOperationFinished follows Init.
    /// </summary>
    public enum DataState
    {
        Init,
        LoadingOperationFinished
    }
}
