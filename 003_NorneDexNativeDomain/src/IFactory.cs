namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Factory to create an instance of an object.
    /// </summary>
    /// <typeparam name="T">Type to create.</typeparam>
    public interface IFactory<out T>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <returns>New instance.</returns>
        T Create();
    }
}
