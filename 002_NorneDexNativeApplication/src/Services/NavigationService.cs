/*
 * Turns navigation requests into messages sent through the shared messaging manager.
 * NavigationManager builds push, pop, modal and finish messages that carry itself as sender, and
 * it rejects null pages. NavigationService keeps one root manager, routes its Content methods
 * through it, and sends menu messages directly. CreateRootManager must run before any Content
 * method, because those methods dereference the root field, which is otherwise null.
 */
using System;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Shared.DAL.Configuration;

namespace NorneDex.Native.Application.Services
{
	public class NavigationManager
	{
		public void Push(PageViewModel page)
		{
			if (page == null)
				throw new ArgumentNullException(nameof(page));

			ServiceLocatorCore.MessagingManager.Send(new NavigationPushMessage(this, page));
		}

		/// <summary>
		/// The flag tells the pop message whether to unwind to the root: false here, true in
		/// PopToRoot.
		/// </summary>
		public void Pop()
		{
			ServiceLocatorCore.MessagingManager.Send(new NavigationPopMessage(this, false));
		}

		public void PopToRoot()
		{
			ServiceLocatorCore.MessagingManager.Send(new NavigationPopMessage(this, true));
		}

		public void PushModal(PageViewModel page)
		{
			if (page == null)
				throw new ArgumentNullException(nameof(page));

			ServiceLocatorCore.MessagingManager.Send(new NavigationPushModalMessage(this, page));
		}

		public void PopModal()
		{
			ServiceLocatorCore.MessagingManager.Send(new NavigationPopModalMessage(this));
		}

		public void Finish(PageViewModel page)
		{
			if (page == null)
				throw new ArgumentNullException(nameof(page));

			ServiceLocatorCore.MessagingManager.Send(new NavigationFinishMessage(this, page));
		}
	}

	class NavigationService : INavigationService
	{
		/// <summary>
		/// Set only by CreateRootManager; a later call replaces it, so Content calls follow the
		/// most recent root.
		/// </summary>
		NavigationManager _rootManager;

		/// <summary>
		/// Plain managers are not remembered; only CreateRootManager keeps one.
		/// </summary>
		public NavigationManager CreateManager()
		{
			return new NavigationManager();
		}

		public NavigationManager CreateRootManager()
		{
			_rootManager = CreateManager();
			return _rootManager;
		}

		public void ShowMainMenu()
		{
			ServiceLocatorCore.MessagingManager.Send(new ShowMainMenuMessage());
		}

		public void ShowFunctionMenu(FunctionPageViewModel page)
		{
			ServiceLocatorCore.MessagingManager.Send(new ShowFunctionMenuMessage(page));
		}

		public void HideMenu(bool force = false)
		{
			ServiceLocatorCore.MessagingManager.Send(new HideMenuMessage(force));
		}

		/// <summary>
		/// Awaits the page's InitAsync before the push message is sent, so the page is initialised
		/// when the message arrives; because the method is async void, callers cannot await or
		/// observe its completion.
		/// </summary>
		public async void ContentPush(PageViewModel page)
		{
			if (page == null)
				throw new ArgumentNullException(nameof(page));

			await page.InitAsync();
			_rootManager.Push(page);
		}

		public void ContentPop()
		{
			_rootManager.Pop();
		}

		public void ContentPopToRoot()
		{
			_rootManager.PopToRoot();
		}

		public async void ContentPushModal(PageViewModel page)
		{
			if (page == null)
				throw new ArgumentNullException(nameof(page));

			await page.InitAsync();
			_rootManager.PushModal(page);
		}

		public void ContentPopModal()
		{
			_rootManager.PopModal();
		}

		/// <summary>
		/// Unlike the push methods, this does no null check of its own and relies on the manager's
		/// Finish to reject null.
		/// </summary>
		public void ContentFinish(PageViewModel page)
		{
			_rootManager.Finish(page);
		}

		public void FunctionMenuNavigateTo(FunctionPageViewModel page, bool isRootPage)
		{
			if (page == null)
				throw new ArgumentNullException(nameof(page));

			ServiceLocatorCore.MessagingManager.Send(new FunctionMenuNavigateToMessage(page, isRootPage));
		}

		public void FunctionMenuNavigateBack()
		{
			ServiceLocatorCore.MessagingManager.Send(new FunctionMenuNavigateBackMessage());
		}

		/// <summary>
		/// Goes through ContentPush on the service locator's navigation service, so the image page
		/// is initialised before it is pushed.
		/// </summary>
		public void ShowFullscreenImage(string title, string image, ElementColor? backgroundColor)
		{
			ServiceLocator.NavigationService.ContentPush(new FullscreenImagePageViewModel(title, image, backgroundColor));
		}
	}
}
