using System.Collections.Generic;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// Keeps the UTM parameters the app was opened with, until they are sent with a sign-in or sign-up.
    /// </summary>
    public interface IUtmParametersService
    {
        Dictionary<string, string> Get();

        void Invalidate();

        void Save(string utmParameters);
    }
}
