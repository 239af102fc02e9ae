/*
 * Display metrics service whose font scale cycles on a timer; it reports that scale changes are
 * supported and sends a FontSizeScaleChangedMessage after each change.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;

namespace cyrolin.Core.Services.Platform
{
    public class DisplayMetricsServiceDisco : DisplayMetricsServiceBase
    {
        #region Constructors

        public DisplayMetricsServiceDisco()
        {
            // The timer first fires after 10 seconds and then every 2 seconds, and callbacks run
            // on the synchronization context that is current when the constructor runs.
            Observable.Timer(TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(2))
                      .ObserveOn(SynchronizationContext.Current)
                      .Subscribe(i =>
                      {
                          // The tick count cycles the scale: i=0 gives 1, i=1 gives 1.5, i=2 gives
                          // 2, and i=3 gives 1 again.
                          fontSizeScale = 1 + ((i % 3) / 2d);
                          ServiceLocatorCore.MessagingManager.Send(new FontSizeScaleChangedMessage());
                      });
        }

        #endregion

        #region Fields

        private double fontSizeScale = 1d;

        #endregion

        #region Properties

        public override double FontSizeScale => fontSizeScale;

        public override bool SupportsFontSizeScaleChanges => true;

        #endregion
    }
}
