/*
 * Shows a date-time editor that plays a change animation when a messaging-manager message names
 * its current binding context, and opens its date picker when the placeholder is tapped.
 */
using cyrolin.Core.Animations;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls.Editors
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DateTimeEditor
    {
        public DateTimeEditor()
        {
            InitializeComponent();

            ServiceLocatorCore.MessagingManager.Subscribe<EditorChangedMessage>(this, async m =>
            {
                // Only messages whose Editor matches this view's current binding context start the
                // animation.
                if (m.Editor == BindingContext)
                {
                    await ViewAnimation.EditorChanged.AnimateAsync(this);
                }
            });
        }

        async void Handle_PlaceholderTapped(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform != Device.iOS)
            {
                // On platforms other than iOS, the picker is given today's date and then waits 100
                // milliseconds before it takes focus.
                datePicker.NullableDate = DateTime.Now.Date;
                await Task.Delay(100);
            }

            datePicker.Focus();
        }
    }
}
