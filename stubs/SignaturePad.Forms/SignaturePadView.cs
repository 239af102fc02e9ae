// Stands in for SignaturePad.Forms' SignaturePadView: a pad the user signs on with a finger. There is
// no touch screen to sign on, so the pad stays blank: Clear has nothing to remove and the signature
// image is null, as the real pad answers for a blank signature.
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    public class SignaturePadView : View
    {
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);

        public static readonly BindableProperty StrokeWidthProperty =
            BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);

        public Color StrokeColor
        {
            get => (Color)GetValue(StrokeColorProperty);
            set => SetValue(StrokeColorProperty, value);
        }

        public float StrokeWidth
        {
            get => (float)GetValue(StrokeWidthProperty);
            set => SetValue(StrokeWidthProperty, value);
        }

        /// <summary>
        /// Removes the signature.
        /// </summary>
        public void Clear()
        {
        }

        /// <summary>
        /// The signature as an image, cut to the signed area when <paramref name="shouldCrop"/>;
        /// null while the pad is blank.
        /// </summary>
        public Task<Stream> GetImageStreamAsync(SignatureImageFormat imageFormat, bool shouldCrop, bool keepAspectRatio)
        {
            return Task.FromResult<Stream>(null);
        }
    }

    public enum SignatureImageFormat
    {
        Png
    }
}
