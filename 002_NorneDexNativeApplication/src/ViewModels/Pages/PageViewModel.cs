/*
 * Base class for page view models. It holds the page title, tab icon, content state and login flag
 * as change-notifying properties, and its constructor builds the back, close and login commands.
 * Back and close navigation use a page-specific NavigationManager when one is set and otherwise
 * fall back to the global navigation service. The back icon is kept in step with CanGoBack and
 * CanGoBackManager. Subclasses hook in through InitAsync, OnBackAsync, OnCloseAsync and
 * PrepareFunctionMenuAsync.
 */
namespace NorneDex.Native.Application.ViewModels.Pages {

    using System.Threading.Tasks;
    using System.Windows.Input;
    using NorneDex.Native.Application.Command;
    using NorneDex.Native.Application.Model;
    using NorneDex.Native.Application.Services;
    using NorneDex.Native.Application.ViewModels.FunctionMenu;

    public abstract class PageViewModel : BaseViewModel {
        /// <summary>
        /// The initial glyph matches what UpdateBackIcon picks when neither back flag is set, so
        /// the icon is right before either property is touched.
        /// </summary>
        private string _backIcon = "\uE908";
        private string _title;
        private bool _canGoBack;
        private NavigationManager _canGoBackManager;
        private bool _isLoginNeeded;
        private string _tabIcon;
        private DataState _contentState;

        public string Title {
            get => this._title;
            set => this.SetProperty(ref this._title, value);
        }

        public bool CanGoBack {
            get => this._canGoBack;
            set {
                // The icon is recomputed only when the stored value actually changes, as reported
                // by SetProperty.
                if(this.SetProperty(ref this._canGoBack, value)) {
                    this.UpdateBackIcon();
                }
            }
        }

        public NavigationManager CanGoBackManager {
            get => this._canGoBackManager;
            set {
                if(this.SetProperty(ref this._canGoBackManager, value)) {
                    this.UpdateBackIcon();
                }
            }
        }

        public bool IsLoginNeeded {
            get => this._isLoginNeeded;
            set => this.SetProperty(ref this._isLoginNeeded, value);
        }

        public string BackIcon {
            get => this._backIcon;
            set => this.SetProperty(ref this._backIcon, value);
        }

        public string TabIcon {
            get => this._tabIcon;
            set => this.SetProperty(ref this._tabIcon, value);
        }

        public DataState ContentState {
            get => this._contentState;
            set => this.SetProperty(ref this._contentState, value);
        }

        public ICommand BackCommand { get; }
        public ICommand CloseCommand { get; }
        public virtual ICommand LoginCommand { get; }

        protected PageViewModel(string title = null, string icon = null) {
            this.Title = title;
            this.TabIcon = icon;
            this.BackCommand = new AsyncCommand(this.OnBackAsync);
            this.CloseCommand = new AsyncCommand(this.OnCloseAsync);
            // The default login action pushes a login page in LoginMode.Default onto the global
            // content stack.
            this.LoginCommand = new AsyncCommand(() => {
                ServiceLocator.NavigationService.ContentPush(new LoginPageViewModel(LoginMode.Default));
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Hook for deferred setup; the base version does nothing and completes at once.
        /// </summary>
        internal virtual Task InitAsync() => Task.CompletedTask;

        protected virtual void UpdateBackIcon() {
            // Either a back flag or a manager switches to the second glyph; both must be cleared
            // to get the first one back.
            this.BackIcon = this.CanGoBack || this.CanGoBackManager != null ? "\uE912" : "\uE908";
        }

        /// <summary>
        /// The manager takes priority over CanGoBack. For example, with a manager set and CanGoBack
        /// true, only the manager pops. With neither set, Back shows the main menu instead of
        /// popping.
        /// </summary>
        protected virtual Task OnBackAsync() {
            if(this.CanGoBackManager != null) {
                this.CanGoBackManager.Pop();
            } else if(this.CanGoBack) {
                ServiceLocator.NavigationService.ContentPop();
            } else {
                ServiceLocator.NavigationService.ShowMainMenu();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Unlike OnBackAsync, this never shows the main menu: without a manager it pops global
        /// content even when CanGoBack is false.
        /// </summary>
        protected virtual Task OnCloseAsync() {
            if(this.CanGoBackManager != null) {
                this.CanGoBackManager.Pop();
            } else {
                ServiceLocator.NavigationService.ContentPop();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Each call builds a fresh menu page and lets the subclass fill it before returning it.
        /// </summary>
        public async Task<DefaultFunctionPageViewModel> GetFunctionMenuAsync() {
            DefaultFunctionPageViewModel page = new DefaultFunctionPageViewModel();
            await PrepareFunctionMenuAsync(page);
            return page;
        }

        protected virtual Task PrepareFunctionMenuAsync(DefaultFunctionPageViewModel page) => Task.CompletedTask;
    }
}
