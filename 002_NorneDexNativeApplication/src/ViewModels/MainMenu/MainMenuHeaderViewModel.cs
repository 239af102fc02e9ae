using System;

namespace NorneDex.Native.Application.ViewModels.MainMenu
{
    public class MainMenuHeaderViewModel : MainMenuItemViewModel
    {
        private string _icon;

        public string Icon
        {
            get => _icon;
            set => SetProperty(ref _icon, value);
        }

        /// <summary>
        /// A null icon falls back to a default glyph.
        /// </summary>
        public MainMenuHeaderViewModel(string caption, string info, string icon, Action tapped) :
            base(caption, info, tapped)
        {
            Icon = icon ?? "\uE754";
        }

        public MainMenuHeaderViewModel(string caption, string icon, Action clickAction) : this(caption, null, icon, clickAction)
        {
        }
    }
}
