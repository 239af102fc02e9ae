/*
 * Animates a horizontal bar that slides repeatedly across the control while it is visible. A timer
 * callback roughly every 1/60 s advances an offset by elapsed time and applies it as the
 * indicator's TranslationX. Each visibility change bumps a version counter, so any running timer
 * stops on its next tick. Becoming visible again resets the offset and starts a fresh timer.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ActivityIndicator : ContentView
    {
	    #region Private
        
	    private double _offset;
	    /// <summary>
	    /// Generation counter for timers; a timer keeps running only while the version it captured
	    /// at start still matches this value.
	    /// </summary>
	    private int _timerVersion;

        #endregion

        #region Constants

        private const double TimerInterval = 1.0 / 60;
        private const double IndicatorSpeed = 500;
        
        #endregion

        #region Constructor

        public ActivityIndicator()
		{
			InitializeComponent();

            SizeChanged += (s, e) => UpdateLayout();
            PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == IsVisibleProperty.PropertyName)
                {
                    // Incrementing here ends the previous timer on every visibility change, so
                    // showing and hiding quickly never leaves two timers running.
                    _timerVersion++;
                    if (IsVisible)
                    {
                        _offset = 0;
                        UpdateLayout();
                        StartTimer();
                    }
                }
            };

            UpdateLayout();

            if (IsVisible)
                StartTimer();
        }

        #endregion

        #region Internal methods

        private void UpdateLayout()
        {
            // Wraps the offset over the distance the bar travels. With Width 300 and indicator
            // width 100 it cycles through 0..400, so TranslationX runs from -100 (fully off the
            // left edge) to 300 (off the right edge).
            _offset %= Width + indicator.Width;

            indicator.TranslationX = _offset - indicator.Width;
        }

        private void StartTimer()
        {
            int version = _timerVersion;

            DateTime lastDate = DateTime.Now;
            Device.StartTimer(TimeSpan.FromSeconds(TimerInterval), () =>
            {
                if (version != _timerVersion)
                    return false;

                DateTime newDate = DateTime.Now;
                // Movement is based on real elapsed time, so late ticks do not slow the bar; one
                // 1/60 s tick at 500 units per second adds about 8.3.
                _offset += (newDate - lastDate).TotalSeconds * IndicatorSpeed;
                UpdateLayout();
                lastDate = newDate;

                return true;
            });
        }

        #endregion
    }
}
