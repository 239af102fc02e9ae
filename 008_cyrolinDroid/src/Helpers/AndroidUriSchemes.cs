/*
 * Holds the scheme name that ContentSchemePathFinder compares URI schemes against.
 */
namespace cyrolin.Droid.Helpers
{
    static class AndroidUriSchemes
    {
        public static readonly string Content = "content";
    }
}
