/*
 * Animates this time editor when an editor-changed message names its binding context, and focuses
 * its time picker when the placeholder is tapped.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Animations;

namespace cyrolin.Core.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TimeEditor : Container.ElementShadowContainer
    {
        public TimeEditor()
        {
            InitializeComponent();

            // Each instance subscribes once, with itself as subscriber, when it is constructed.
            ServiceLocatorCore.MessagingManager.Subscribe<EditorChangedMessage>(this, async m =>
            {
                if (m.Editor == this.BindingContext)
                {
                    await ViewAnimation.EditorChanged.AnimateAsync(this);
                }
            });
        }

        private async void Handle_PlaceholderTapped(object sender, EventArgs e)
        {
            // Outside iOS the picker first gets the current time of day, then focus follows a 100
            // ms pause; on iOS it is focused at once.
            if (Device.RuntimePlatform != Device.iOS)
            {
                timePicker.NullableTime = DateTime.Now.TimeOfDay;

                await Task.Delay(100);
            }

            timePicker.Focus();
        }
    }
}
