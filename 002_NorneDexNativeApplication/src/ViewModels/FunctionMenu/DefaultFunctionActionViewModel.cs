using NorneDex.Shared.DAL.Configuration;
using System;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    /// <summary>
    /// Menu action that runs its callback and then closes the menu.
    /// </summary>
    public class DefaultFunctionActionViewModel : FunctionActionViewModel
    {
        private readonly Action _onTapped;

        public DefaultFunctionActionViewModel(string caption, string icon, ElementColor iconColor, Action tapped)
        {
            _onTapped = tapped;

            Caption = caption;
            Icon = icon;
            IconColor = iconColor;
        }

        public override void Tapped()
        {            
            _onTapped?.Invoke();

            // The menu is hidden even when no callback was given.
            ServiceLocator.NavigationService.HideMenu();
        }
    }
}
