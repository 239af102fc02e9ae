/*
 * Single-line entry with a white background, bindable padding and bottom line colour, and a
 * command run when input is completed. The constructor connects the Completed event to that
 * command. On UWP only, it also starts a task that re-measures the control twice.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application;
using Xamarin.Forms;

namespace cyrolin.Core.Controls
{
    public class FlatEntry : Entry
    {
        /// <summary>
        /// Defaults to 10 on each side.
        /// </summary>
        public static readonly BindableProperty
            PaddingProperty =
                BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(FlatEntry),
                    new Thickness(10));

        public new Thickness Padding
        {
            get => (Thickness) GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        /// <summary>
        /// Starts transparent until a colour is set.
        /// </summary>
        public static readonly BindableProperty
            BottomLineColorProperty =
                BindableProperty.Create(nameof(BottomLineColor), typeof(Color), typeof(FlatEntry),
                    Color.Transparent); 

        public Color BottomLineColor
        {
            get => (Color) GetValue(BottomLineColorProperty);
            set => SetValue(BottomLineColorProperty, value);
        }

        public static readonly BindableProperty
            CompletedCommandProperty =
                BindableProperty.Create(nameof(CompletedCommand), typeof(ICommand), typeof(FlatEntry));

        public ICommand CompletedCommand
        {
            get => (ICommand) GetValue(CompletedCommandProperty);
            set => SetValue(CompletedCommandProperty, value);
        }

        public FlatEntry()
        {
            BackgroundColor = Color.White;

            // Null is passed as the command parameter, and the null-conditional skips the call
            // when no command is bound.
            Completed += (s, e) => CompletedCommand?.TryExecute(null);

            if (Device.RuntimePlatform == Device.UWP)
            {
                // Not awaited, so the constructor returns at once while the delays run.
                FixUwpMeasure();
            }
        }

        /// <summary>
        /// Because this is async void, no caller can await it and its exceptions do not reach the
        /// constructor. Measure is invalidated about 500 ms and again about 1000 ms after
        /// construction, so layout measures the entry again.
        /// </summary>
        private async void FixUwpMeasure()
        {
            await Task.Delay(500);
            this.InvalidateMeasure();
            await Task.Delay(500);
            this.InvalidateMeasure();
        }

        
    }
}
