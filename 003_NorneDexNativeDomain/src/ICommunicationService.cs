namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Service for sending a message through different mediums.
    /// </summary>
    public interface ICommunicationService
    {
        /// <summary>
        /// Initiates a phone call.
        /// </summary>
        /// <param name="number">Number to call.</param>
        /// <param name="displayName">Display name to use if display is supported.</param>
        void Call(string number, string displayName);

        /// <summary>
        /// Initiates a phone call with no display name.
        /// </summary>
        /// <param name="number">Number to call.</param>
        void Call(string number) => Call(number, null);
    }
}
