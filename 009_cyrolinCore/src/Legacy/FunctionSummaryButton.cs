using System.Threading.Tasks;
using Xamarin.Forms;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// The button over an app page that shows the page's summary text.
    /// </summary>
    public class FunctionSummaryButton : Button
    {
        public void SetButtonText(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Grows the button from nothing to full size over the given time in milliseconds.
        /// </summary>
        public async void PlayIntroAnimation(int playTime)
        {
            Scale = 0;
            await this.ScaleTo(1, (uint)playTime, Easing.SinIn);
        }
    }
}
