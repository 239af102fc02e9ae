/*
 * Common bindable state for function menu pages: a title, whether back navigation is offered and
 * whether a login is needed, each raising change notification through SetProperty.
 */
namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class FunctionPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Shared slide animation duration, exposed as a public constant for consumers.
        /// </summary>
        public const uint SlideAnimationDuration = 250U;

        private string _title;
        private bool _canGoBack;
        private bool _isLoginNeeded;

        public string Title
        {
            get => this._title;
            set => this.SetProperty(ref this._title, value, nameof(Title));
        }

        public bool CanGoBack
        {
            get => this._canGoBack;
            set => this.SetProperty(ref this._canGoBack, value, nameof(CanGoBack));

        }

        public bool IsLoginNeeded
        {
            get => this._isLoginNeeded;
            set => this.SetProperty(ref this._isLoginNeeded, value, nameof(IsLoginNeeded));
        }
    }
}
