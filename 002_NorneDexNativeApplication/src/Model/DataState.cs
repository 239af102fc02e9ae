namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Data loading state; LoadingOperationFinished follows Init.
    /// </summary>
    public enum DataState
    {
        Init,
        LoadingOperationFinished,

        /// <summary>
        /// Set again before the content is reloaded; as at Init, nothing counts as loaded.
        /// </summary>
        Empty = Init,
        Loaded = LoadingOperationFinished,
        Normal = LoadingOperationFinished
    }
}
