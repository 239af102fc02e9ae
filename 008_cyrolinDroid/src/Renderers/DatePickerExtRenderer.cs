/*
 * Extends the Android date picker dialog with a Clear button when the Forms element implements
 * IClearableAsync. Tapping the button awaits the element's ClearAsync, letting the user reset the
 * value instead of picking a date. Other elements get the stock dialog unchanged.
 */
using System;
using Android.App;
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using NorneDex.Native.Domain.Resources;
using cyrolin.Core.Controls;

[assembly: ExportRenderer(typeof(DatePickerExt), typeof(cyrolin.Droid.Renderers.DatePickerExtRenderer))]

namespace cyrolin.Droid.Renderers
{
    internal class DatePickerExtRenderer : DatePickerRenderer
    {
        public DatePickerExtRenderer(Context context) : base(context)
        {
        }

        protected override DatePickerDialog CreateDatePickerDialog(int year, int month, int day)
        {
            var dialog = base.CreateDatePickerDialog(year, month, day);
            var element = Element as IClearableAsync;
            if (element != null)
            {
                dialog.InsertButton(Strings.Clear, async () => await element.ClearAsync());
            }
            return dialog;
        }

    }
}
