namespace NorneDex.Shared.ImageGeneration
{
    /// <summary>
    /// The encoded image and its format.
    /// </summary>
    public class ImageResizeResult
    {
        public byte[] FileData { get; }

        public ImageFileFormat FileFormat { get; }

        public ImageResizeResult(byte[] fileData, ImageFileFormat fileFormat)
        {
            FileData = fileData;
            FileFormat = fileFormat;
        }
    }
}
