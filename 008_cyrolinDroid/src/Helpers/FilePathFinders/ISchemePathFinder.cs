using System.Threading.Tasks;

namespace cyrolin.Droid.Helpers.FilePathFinders
{
    /// <summary>
    /// Turns the URIs of one scheme into local file paths.
    /// </summary>
    interface ISchemePathFinder
    {
        Task<string> GetPathAsync(Android.Net.Uri uri);

        bool IsMatch(string uriScheme);
    }
}
