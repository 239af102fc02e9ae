using System;
using System.Threading.Tasks;
using NorneDex.Native.Application.ViewModels.FunctionMenu;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Email;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DTO;

namespace NorneDex.Native.Application.Services
{
    /// <summary>
    /// Sharing of apps and hubs: the share page in the function menu, its menu entry, and the share
    /// link sent by e-mail.
    /// </summary>
    class ResourceSharingService : IResourceSharingService
    {
        /// <summary>
        /// Only the signed-in account that created a resource shares it.
        /// </summary>
        public async Task<bool> CanShareResourceAsync(ResourcePublic resource)
        {
            if (resource == null)
                throw new ArgumentNullException(nameof(resource));

            var account = await ServiceLocatorCore.AccountService.GetCurrentAccountAsync();
            return account != null && resource.CreatorId == account.Id.ToString();
        }

        /// <summary>
        /// Opens the share page in the function menu; an app page adds the addresses found in the
        /// app as contacts.
        /// </summary>
        public void Share(ResourcePublic resource, ResourceType type, IApplicationPage appPage = null)
        {
            ServiceLocator.NavigationService.ShowFunctionMenu(CreateSharePage(resource, type, appPage));
        }

        public FunctionActionViewModel CreateShareMenuButton(ResourcePublic resource, ResourceType type, IApplicationPage appPage = null)
        {
            if (resource == null)
                throw new ArgumentNullException(nameof(resource));

            return new SubMenuFunctionActionViewModel(Strings.ShareTitle, "\uE74B", ElementColor.FromHex("#8DC146"), () => CreateSharePage(resource, type, appPage));
        }

        /// <summary>
        /// Takes the resource's share link, or has the server make one when there is none yet, and
        /// hands it to the e-mail app. The download share link activity stays tracked meanwhile.
        /// </summary>
        public async Task ShareLinkAsync(ResourcePublic resource, ResourceType type)
        {
            if (resource == null)
                throw new ArgumentNullException(nameof(resource));

            string link;
            using (ServiceLocatorCore.ActivityTrackerManager.DownloadShareLink.TrackActivity())
            {
                using (var client = ServiceLocatorCore.ApiClientFactory.Create())
                {
                    var sharing = await client.Resources[resource.Id].GetSharingAsync();
                    link = sharing?.ShareLink?.Url;
                    if (string.IsNullOrEmpty(link))
                    {
                        link = (await client.Resources[resource.Id].GenerateShareLinkAsync())?.Url;
                    }
                }
            }

            if (string.IsNullOrEmpty(link))
                throw new InvalidOperationException($"No share link for {resource.Id}.");

            await ServiceLocatorCore.EmailService.SendMailAsync(new EmailMessage(subject: resource.Name, body: link));
        }

        private static ShareFunctionPageViewModel CreateSharePage(ResourcePublic resource, ResourceType type, IApplicationPage appPage)
        {
            return new ShareFunctionPageViewModel(resource, type, appPage?.GetShareEmails());
        }
    }
}
