namespace NorneDex.Shared.ImageGeneration
{
    /// <summary>
    /// A format the resizer writes, with the file extension it goes by.
    /// </summary>
    public class ImageFileFormat
    {
        public static readonly ImageFileFormat Jpeg = new ImageFileFormat(".jpg");

        public static readonly ImageFileFormat Png = new ImageFileFormat(".png");

        public string Extension { get; }

        private ImageFileFormat(string extension)
        {
            Extension = extension;
        }
    }
}
