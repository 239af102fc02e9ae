/*
 * Adds a Clear button to the Android time picker dialog when the Forms element implements
 * IClearableAsync, matching the date picker renderer. Tapping the button awaits the element's
 * ClearAsync, and other elements get the unchanged base dialog.
 */
using System;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NorneDex.Native.Domain.Resources;
using cyrolin.Core.Controls;

[assembly: ExportRenderer(typeof(TimePickerExt), typeof(cyrolin.Droid.Renderers.TimePickerExtRenderer))]

namespace cyrolin.Droid.Renderers
{
    public class TimePickerExtRenderer : TimePickerRenderer
    {
        public TimePickerExtRenderer(Context context) : base(context)
        {
        }

        protected override TimePickerDialog CreateTimePickerDialog(int hours, int minutes)
        {
            var dialog = base.CreateTimePickerDialog(hours, minutes);
            var element = Element as IClearableAsync;
            if (element != null)
            {
                dialog.InsertButton(Strings.Clear, async () => await element.ClearAsync());
            }
            return dialog;
        }

    }
}
