/*
 * Deletes the account with the given user id through a new API client from the factory; the using
 * block disposes that client whether the server call completes or throws.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.Accounts.Delete;
using NorneDex.Native.Domain.Http;

namespace NorneDex.Native.Infrastructure.Accounts.Delete
{
    /// <summary>
    /// Deletes the user's account on the server.
    /// </summary>
    internal class DeleteAccountService : IDeleteAccountService
    {
        private readonly IApiClientFactory _apiClientFactory;

        public DeleteAccountService(IApiClientFactory apiClientFactory)
        {
            // A null factory fails here at construction, not at the first delete.
            _apiClientFactory = apiClientFactory ?? throw new ArgumentNullException(nameof(apiClientFactory));
        }

        public async Task DeleteAsync(Guid userId)
        {
            using (var client = _apiClientFactory.Create())
            {
                await client.User.DeleteAccountAsync(userId);
            }
        }
    }
}
