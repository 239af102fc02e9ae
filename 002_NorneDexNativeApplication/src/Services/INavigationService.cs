/*
 * Drives navigation in three areas: the content stack with modal and normal push and pop, the side
 * menus, and a function menu with its own forward and back navigation. It also creates navigation
 * managers and shows fullscreen images.
 */
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Services
{
    public interface INavigationService
    {
        NavigationManager CreateManager();

        NavigationManager CreateRootManager();

        void ShowMainMenu();

        void ShowFunctionMenu(FunctionPageViewModel page);

        void HideMenu(bool force = false);

        void ContentPushModal(PageViewModel page);

        void ContentPopModal();

        void ContentPush(PageViewModel page);

        void ContentPop();

        void ContentPopToRoot();

        void ContentFinish(PageViewModel page);

        void FunctionMenuNavigateTo(FunctionPageViewModel page, bool isRootPage);

        /// <summary>
        /// Opens the page in the function menu without starting a new root.
        /// </summary>
        void FunctionMenuNavigateTo(FunctionPageViewModel page) => FunctionMenuNavigateTo(page, false);

        void FunctionMenuNavigateBack();

        /// <summary>
        /// backgroundColor may be null, which leaves the color to the implementation.
        /// </summary>
        void ShowFullscreenImage(string title, string image, ElementColor? backgroundColor);
    }
}
