/*
 * Animates the date editor when an editor-changed message names its bound editor, and opens the
 * date picker when the placeholder is tapped.
 */
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using System.Threading.Tasks;
using cyrolin.Core.Controls.Editors.Container;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateEditor : ElementShadowContainer
    {
        public DateEditor()
        {
            InitializeComponent();
            ServiceLocatorCore.MessagingManager.Subscribe<EditorChangedMessage>(this, async m =>
            {
                // Reference comparison, so only a message whose Editor is this view's current
                // BindingContext starts the animation.
                if (m.Editor == BindingContext)
                {
                    await Animations.ViewAnimation.EditorChanged.AnimateAsync(this);
                }
            });
        }

        private async void Handle_PlaceholderTapped(object sender, System.EventArgs e)
        {
            // Off iOS, the picker first gets today's date and the code waits 100 ms before
            // focusing; on iOS it is focused directly.
            if (Device.RuntimePlatform != Device.iOS)
            {
                // Date drops the time, so a tap at 15:42 sets midnight of that day.
                datePicker.NullableDate = System.DateTime.Now.Date;

                await Task.Delay(100);
            }

            datePicker.Focus();
        }
    }
}
