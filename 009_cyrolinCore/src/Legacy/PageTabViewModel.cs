using System;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels;
using NorneDex.Shared.DAL.Configuration;

namespace cyrolin.Core.Legacy
{
    /// <summary>
    /// One tab of an app's page tabs. The selected tab is filled with the selection colour; the
    /// others are white with their caption in that colour.
    /// </summary>
    public class PageTabViewModel : BaseViewModel
    {
        private readonly ElementColor _selectionColor;
        private readonly Func<bool> _isSelected;
        private ElementColor _backgroundColor;
        private ElementColor _foregroundColor;

        public string Caption { get; }

        public string Icon { get; }

        /// <summary>
        /// Every tab but the last shows a separator after it.
        /// </summary>
        public bool ShowSeparator { get; }

        public ElementColor BackgroundColor
        {
            get => _backgroundColor;
            private set => SetProperty(ref _backgroundColor, value);
        }

        public ElementColor ForegroundColor
        {
            get => _foregroundColor;
            private set => SetProperty(ref _foregroundColor, value);
        }

        public ICommand TappedCommand { get; }

        public PageTabViewModel(string caption, string icon, ElementColor selectionColor, Action tapped, Func<bool> isSelected, bool isLast)
        {
            if (tapped == null) throw new ArgumentNullException(nameof(tapped));
            _isSelected = isSelected ?? throw new ArgumentNullException(nameof(isSelected));
            _selectionColor = selectionColor;
            Caption = caption;
            Icon = icon;
            ShowSeparator = !isLast;
            TappedCommand = new AsyncCommand(() =>
            {
                tapped();
                return Task.CompletedTask;
            });
            RefreshIsSelected();
        }

        /// <summary>
        /// Asks again whether this tab is the selected one and colours it accordingly.
        /// </summary>
        public void RefreshIsSelected()
        {
            if (_isSelected())
            {
                BackgroundColor = _selectionColor;
                ForegroundColor = _selectionColor.IsBright() ? ElementColor.Black : ElementColor.White;
            }
            else
            {
                BackgroundColor = ElementColor.White;
                ForegroundColor = _selectionColor;
            }
        }
    }
}
