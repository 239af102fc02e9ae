using System;

namespace NorneDex.Native.Application.ViewModels.MainMenu
{
    /// <summary>
    /// Menu entry whose enabled state follows whether a tap action was given.
    /// </summary>
    public class MainMenuItemViewModel : BaseViewModel
    {

        private readonly Action _tapped;

        private string _caption;
        private string _info;
        private bool _isEnabled;


        public string Caption
        {
            get => _caption;
            set => SetProperty(ref _caption, value);
        }

        public string Info
        {
            get => _info;
            set => SetProperty(ref _info, value);
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }

        public MainMenuItemViewModel(string caption, string info, Action tapped)
        {
            _tapped = tapped;

            Caption = caption;
            Info = info;
            // With no action the item is disabled, and Tapped does nothing.
            IsEnabled = tapped != null;
        }

        public MainMenuItemViewModel(string caption, Action action) : this(caption, null, action)
        {
        }

        public void Tapped()
        {
            _tapped?.Invoke();
        }
    }
}
