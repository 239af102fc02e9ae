/*
 * Extends the time picker with a nullable TimeSpan that is kept in step with Time in both
 * directions, and lets ClearAsync empty it while the picker keeps showing a time.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class TimePickerExt : TimePicker, IClearableAsync
    {
        /// <summary>
        /// Two-way by default so picker changes reach the bound model.
        /// </summary>
        public static readonly BindableProperty NullableTimeProperty = BindableProperty.Create("NullableTime", typeof(TimeSpan?), typeof(TimePickerExt), null, BindingMode.TwoWay);

        public TimeSpan? NullableTime
        {
            get { return (TimeSpan?)GetValue(NullableTimeProperty); }
            set { SetValue(NullableTimeProperty, value); }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Runs for every property change on the picker; the equality guards below stop Time
            // and NullableTime from setting each other in a loop.
            if (String.Equals(propertyName, nameof(Time)))
            {
                // When NullableTime is null this comparison is false, so picking any time, even
                // the one already shown, fills NullableTime.
                if (!Time.Equals(NullableTime))
                {
                    NullableTime = Time;
                }
            }
            if (String.Equals(propertyName, nameof(NullableTime)))
            {
                // Clearing leaves Time showing its last value.
                if (NullableTime != null && !Time.Equals(NullableTime.Value))
                {
                    Time = NullableTime.Value;
                }
            }
        }

        public Task ClearAsync()
        {
            // Completes at once because there is no asynchronous work to wait for.
            NullableTime = null;
            return Task.CompletedTask;
        }
    }
}
