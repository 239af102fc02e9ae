// Stands in for FFImageLoading.Transformations' CircleTransformation: the settings of cutting an
// image to a circle with a border. No image is changed.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
        /// <summary>
        /// The border's colour as "#RRGGBB" or "#AARRGGBB".
        /// </summary>
        public string BorderHexColor { get; set; }

        public double BorderSize { get; set; }
    }
}
