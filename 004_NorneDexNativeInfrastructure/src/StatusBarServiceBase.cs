/*
 * Default status bar service for platform subclasses to override: no safe-area margin, a
 * visibility update that does nothing, and a MetricsChanged event that subclasses raise through
 * OnMetricsChanged.
 */
using System;
using NorneDex.Native.Domain;
using NorneDex.Shared.DAL.Configuration;
#pragma warning disable 618

namespace NorneDex.Native.Infrastructure
{
    public abstract class StatusBarServiceBase : IStatusBarService
    {
        /// <summary>
        /// Kept for older callers; it reports only the top edge of the safe-area margin.
        /// </summary>
        [Obsolete("Use SafeAreaMargin")]
        public double StatusBarHeight => SafeAreaMargin.Top;

        public virtual ElementThickness SafeAreaMargin => new ElementThickness(0);

        public event EventHandler MetricsChanged;

        /// <summary>
        /// Initializes the <see cref="IStatusBarService"/>
        /// </summary>
        /// <param name="isVisible">Set the initial status of the status bar</param>
        public virtual void UpdateStatusBar(bool isVisible)
        {
        }

        protected void OnMetricsChanged()
        {
            MetricsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
