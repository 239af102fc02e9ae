/*
 * Menu action that opens a nested function page: the factory is stored at construction and called
 * again on every tap, so each tap navigates to a freshly built page view model.
 */
using NorneDex.Shared.DAL.Configuration;
using System;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class SubMenuFunctionActionViewModel : FunctionActionViewModel
    {
        private readonly Func<FunctionPageViewModel> _subMenuFactory;

        public SubMenuFunctionActionViewModel(string caption, string icon, ElementColor iconColor, Func<FunctionPageViewModel> subMenuFactory)
        {
            _subMenuFactory = subMenuFactory ?? throw new ArgumentNullException(nameof(subMenuFactory));

            Caption = caption;
            Icon = icon;
            IconColor = iconColor;
            HasSubMenu = true;
        }

        public override void Tapped()
        {
            var viewModel = _subMenuFactory();

            ServiceLocator.NavigationService.FunctionMenuNavigateTo(viewModel);
        }
    }
}
