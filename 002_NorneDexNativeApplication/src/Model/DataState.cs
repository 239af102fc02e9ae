namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Data loading state; LoadingOperationFinished follows Init.
    /// </summary>
    public enum DataState
    {
        Init,

        /// <summary>
        /// Set again before the content is reloaded; as at Init, nothing counts as loaded.
        /// </summary>
        Empty,
        LoadingOperationFinished,
        Loaded = LoadingOperationFinished,
        Normal = LoadingOperationFinished
    }
}
