using System;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.Processing;

namespace NorneDex.Shared.ImageGeneration
{
    /// <summary>
    /// Shrinks photos before they are uploaded: the image is turned upright and scaled down to fit
    /// the bounds, keeping its proportions; a PNG stays a PNG, any other image becomes a JPEG.
    /// </summary>
    public class ImageResizer
    {
        public ImageResizeResult ResizeImage(byte[] data, int maxWidth, int maxHeight)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            using (var image = Image.Load(data, out IImageFormat format))
            {
                image.Mutate(x => x.AutoOrient());
                if (image.Width > maxWidth || image.Height > maxHeight)
                {
                    image.Mutate(x => x.Resize(new ResizeOptions
                    {
                        Mode = ResizeMode.Max,
                        Size = new Size(maxWidth, maxHeight),
                    }));
                }

                using (var output = new MemoryStream())
                {
                    if (format is PngFormat)
                    {
                        image.Save(output, new PngEncoder());
                        return new ImageResizeResult(output.ToArray(), ImageFileFormat.Png);
                    }

                    image.Save(output, new JpegEncoder { Quality = 85 });
                    return new ImageResizeResult(output.ToArray(), ImageFileFormat.Jpeg);
                }
            }
        }
    }
}
