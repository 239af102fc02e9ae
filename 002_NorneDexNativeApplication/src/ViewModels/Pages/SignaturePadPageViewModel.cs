/*
 * Page view model for the signature pad, holding a button color taken from the element
 * configuration and a submit command assigned from outside; a null config is rejected.
 */
using System;
using System.Windows.Input;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Pages
{
    public class SignaturePadPageViewModel : PageViewModel
    {
        private bool _isEnabled;
        private ElementColor _buttonColor;

        public SignaturePadPageViewModel(SignatureElementConfig config) : base(null, null)
        {
            if (config == null)
                throw new ArgumentNullException(nameof(config));

            // A config without a button color falls back to a fixed hex color.
            ButtonColor = config.ButtonColor ?? ElementColor.FromHex("#f55541");
        }

        public bool IsEnabled
        {
            get => _isEnabled;
            private set => SetProperty(ref _isEnabled, value);
        }

        public ElementColor ButtonColor
        {
            get => _buttonColor;
            private set => SetProperty(ref _buttonColor, value);
        }

        public ICommand SubmitCommand { get; set; }
    }
}
