using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Base for side menu actions; IconColor is Transparent until a caller sets it.
    /// </summary>
    public abstract class FunctionActionViewModel : BaseViewModel
    {
        private string _caption;
        private string _icon;
        private ElementColor _iconColor = ElementColor.Transparent;
        private bool _hasSubMenu;
        private bool _hasWarning;

        public string Caption
        {
            get => _caption;
            set => SetProperty(ref _caption, value);
        }

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        public ElementColor IconColor
        {
            get => _iconColor; 
            set => SetProperty(ref _iconColor, value);
        }

        public bool HasSubMenu
        {
            get => _hasSubMenu;
            set => SetProperty(ref _hasSubMenu, value);
        }

        public bool HasWarning
        {
            get => _hasWarning;
            set => SetProperty(ref _hasWarning, value);
        }

        /// <summary>
        /// Called when the user selects the action.
        /// </summary>
        public abstract void Tapped();
    }
}
