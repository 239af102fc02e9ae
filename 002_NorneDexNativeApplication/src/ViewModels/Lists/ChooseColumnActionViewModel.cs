using System;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain.Xls;

namespace NorneDex.Native.Application.ViewModels.Lists
{
    /// <summary>
    /// Toggles whether one column is visible and shows the matching icon.
    /// </summary>
    public class ChooseColumnActionViewModel : FunctionActionViewModel
    {
        private readonly ColumnInformation _columnInfo;
        private readonly Action<bool> _onTappedAction;

        public ChooseColumnActionViewModel(ColumnInformation columnInfo, Action<bool> onTappedAction)
        {
            _columnInfo = columnInfo ?? throw new ArgumentNullException(nameof(columnInfo));
            _onTappedAction = onTappedAction ?? throw new ArgumentNullException(nameof(onTappedAction));

            Caption = columnInfo.GetHeaderText();
            UpdateIcon();
        }

        private void UpdateIcon()
        {
            Icon = _columnInfo.IsVisible ? "\uE619" : "\uE61A";
        }

        public override void Tapped()
        {
            // The column flag is changed before the icon is refreshed so that the icon matches the
            // new state; the callback then gets false.
            _columnInfo.IsVisible = !_columnInfo.IsVisible;
            UpdateIcon();
            _onTappedAction(false);
        }
    }
}
