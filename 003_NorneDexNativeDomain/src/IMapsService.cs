namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for accessing the user's mapping application.
    /// </summary>
    public interface IMapsService
    {
        /// <summary>
        /// Opens the maps application with the input address.
        /// </summary>
        /// <param name="address">Address to open.</param>
        void OpenAddress(string address);
    }
}
