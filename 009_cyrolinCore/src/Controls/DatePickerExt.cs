/*
 * Keeps a Xamarin.Forms date picker's non-nullable Date in step with a bindable nullable date, so
 * a bound model can hold no date; property-change notifications copy each side to the other.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class DatePickerExt : DatePicker, IClearableAsync
    {
        /// <summary>
        /// Two-way by default, so a date picked on screen flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty NullableDateProperty = BindableProperty.Create("NullableDate", typeof(DateTime?), typeof(DatePickerExt), null, BindingMode.TwoWay);

        public DateTime? NullableDate
        {
            get { return (DateTime?)GetValue(NullableDateProperty); }
            set { SetValue(NullableDateProperty, value); }
        }

        private bool _datesAreEqual
        {
            // Compares only the day part; a null NullableDate never equals Date.
            get { return base.Date.Date.Equals(NullableDate?.Date); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (String.Equals(propertyName, nameof(Date)))
            {
                // This equality check stops the two setters from re-triggering each other.
                if (!_datesAreEqual)
                {
                    NullableDate = Date;
                }
            }
            if (String.Equals(propertyName, nameof(NullableDate)))
            {
                // Date cannot be null, so clearing leaves the picker showing its last day.
                if (NullableDate != null)
                {
                    if (!_datesAreEqual)
                    {
                        Date = NullableDate.Value;
                    }
                }
            }
        }

        public Task ClearAsync()
        {
            NullableDate = null;
            return Task.CompletedTask;
        }
    }
}
