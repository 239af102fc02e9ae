namespace NorneDex.Native.Application.Model
{
    /// <summary>
    /// Names of the images that each platform head ships with the app.
    /// </summary>
    public static class ImageNames
    {
        /// <summary>
        /// The image source for a shipped image file; the platform head finds the file under its name.
        /// </summary>
        public static string GetImage(string fileName)
        {
            return fileName;
        }
    }
}
