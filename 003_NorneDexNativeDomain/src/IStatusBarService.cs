using System;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The device's status bar and the safe area around the content.
    /// </summary>
    public interface IStatusBarService
    {
        double StatusBarHeight { get; }

        ElementThickness SafeAreaMargin { get; }

        event EventHandler MetricsChanged;

        void UpdateStatusBar(bool isVisible);
    }
}
