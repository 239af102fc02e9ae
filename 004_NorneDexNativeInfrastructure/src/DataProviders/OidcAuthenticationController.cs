/*
 * Adapts the app's authentication manager to the IdentityModel OidcClient IBrowser interface. The
 * OIDC sign-in flow opens its start URL through the manager and receives the final callback URI.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    internal class OidcAuthenticationController : IBrowser
    {
        private readonly IAuthenticationManager _authenticationService;

        public OidcAuthenticationController(IAuthenticationManager authenticationService)
        {
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            // Whatever URI the manager returns is reported as a successful result; failures
            // surface only as exceptions from AuthenticateAsync.
            var responseUri = await _authenticationService.AuthenticateAsync(new Uri(options.StartUrl), new Uri(options.EndUrl));
            return new BrowserResult
            {
                ResultType = BrowserResultType.Success,
                Response = responseUri.OriginalString
            };
        }      
    }
}
