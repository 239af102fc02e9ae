/*
 * Supplies, stores and clears the Windows credentials used to answer NTLM challenges, all keyed by
 * the host name of the address. DefaultDataProvider asks for credentials when a 401 carries an
 * NTLM challenge. It saves them once a retry gets past 401 and clears them when it does not.
 */
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.DataProviders;
using NorneDex.Native.Domain.MessageDialog;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Infrastructure.Http;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    internal class NTLMCredentialsProvider
    {
        private const string NTLMScheme = "NTLM";

        public bool IsNTLMAuthenticationChallenge(HttpResponseMessage response)
        {
            if (response is null) throw new ArgumentNullException(nameof(response));
            return response.IsAuthenticationChallenge(NTLMScheme);
        }

        public async Task<Credentials> GetNTLMCredentials(Uri uri, bool nonInteractive = false)
        {
            if (uri is null) throw new ArgumentNullException(nameof(uri));
            // Uri.Host excludes the scheme, port and path, so every address on one host shares a
            // single stored pair.
            var credentials = await ServiceLocatorCore.ProfileManager.GetCredentialsAsync(uri.Host);

            string username;
            string password;

            if (credentials != null)
            {
                username = credentials.Username;
                password = credentials.Password;
            }
            else
            {
                // With nothing stored and no user to ask, returning null tells the caller to give
                // up.
                if (nonInteractive) return null;

                var result = await ServiceLocatorCore.MessageDialogService.ShowCredentialsDialogAsync(
                    Strings.Info,
                    Strings.EnterCompanyCredentials);

                // A dismissed dialog is passed on as null, which ends the caller's retries.
                if (result == null)
                    return null;

                username = result.Username;
                password = result.Password;
            }

            return new Credentials(username, password);
        }

        public async Task SaveNTLMCredentials(Uri uri, Credentials credentials)
        {
            if (uri is null) throw new ArgumentNullException(nameof(uri));
            if (credentials is null) throw new ArgumentNullException(nameof(credentials));
            await ServiceLocatorCore.ProfileManager.SetCredentialsAsync(uri.Host, credentials);
        }

        public async Task ClearCredentials(Uri uri)
        {
            if (uri is null) throw new ArgumentNullException(nameof(uri));
            // Storing null for the host removes the pair, so the next GetNTLMCredentials call
            // prompts the user again.
            await ServiceLocatorCore.ProfileManager.SetCredentialsAsync(uri.Host, null);
        }
    }
}
