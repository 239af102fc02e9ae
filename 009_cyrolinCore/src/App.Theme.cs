/*
 * Copies the status bar service's safe-area insets into app-wide resource entries as margins, and
 * recomputes them each time the theme-changed handler runs.
 */
using System;
using BranchXamarinSDK;
using NorneDex.Native.Domain;
using Xamarin.Forms;

namespace cyrolin.Core
{
    public partial class App : Xamarin.Forms.Application, IBranchBUOSessionInterface
    {
        void ChangeMargins()
        {
            var ourInsets = ServiceLocatorCore.StatusBarService.SafeAreaMargin;
            // Each single-edge entry pads only its own side and leaves the other three at zero.
            Resources["SafeAreaLeftMargin"] = new Thickness(ourInsets.Left, 0, 0, 0);
            Resources["SafeAreaRightMargin"] = new Thickness(0, 0, ourInsets.Right, 0);
            Resources["SafeAreaTopMargin"] = new Thickness(0, ourInsets.Top, 0, 0);
            Resources["SafeAreaBottomMargin"] = new Thickness(0, 0, 0, ourInsets.Bottom);
            Resources["SafeAreaHorizontalMargin"] = new Thickness(ourInsets.Left, 0, ourInsets.Right, 0);

            // Adds fixed padding beyond the insets, so a top inset of 44 gives a top margin of 64.
            Resources["FunctionButtonMargin"] = new Thickness(ourInsets.Left + 10, ourInsets.Top + 20, ourInsets.Right + 10, ourInsets.Bottom + 10);
            // Unlike the other sides, the bottom margin is a flat 10 that ignores the bottom
            // inset.
            Resources["ActionButtonMargin"] = new Thickness(ourInsets.Left + 10, ourInsets.Top + 10, ourInsets.Right + 10, 10);
        }
        void OnThemeChanged(object s, EventArgs e)
        {
            ChangeMargins();
        }
    }
}
