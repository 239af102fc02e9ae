/*
 * Holds the icon, caption and selection state of one home-page tab, and wraps the given action in
 * a command so that a tap runs the action synchronously.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels;

namespace cyrolin.Core.ViewModels.Pages
{
    /// <summary>
    /// One tab of the home page's tab bar: the icon and title of its page.
    /// </summary>
    public class HomePageTabViewModel : BaseViewModel
    {
        private bool _isSelected;

        public string Icon { get; }

        public string Caption { get; }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public ICommand TappedCommand { get; }

        public HomePageTabViewModel(string icon, string caption, Action tapped)
        {
            // Only the action is required; icon and caption are stored without a check.
            if (tapped == null) throw new ArgumentNullException(nameof(tapped));
            Icon = icon;
            Caption = caption;
            // AsyncCommand expects a task, so the action runs at once and an already finished task
            // is returned. Tapping does not change IsSelected.
            TappedCommand = new AsyncCommand(() =>
            {
                tapped();
                return Task.CompletedTask;
            });
        }
    }
}
