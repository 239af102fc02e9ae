/*
 * Signs in through the API's ZumoLogin user endpoint with email and password, using a client built
 * from the unauthorized API client factories and disposed once the call completes. The response's
 * authentication token is returned in UserLoginInfo and marked as not a bearer token, together
 * with the user's id, email and profile picture. No access or refresh token is set.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignIn;
using NorneDex.Native.Infrastructure.Http;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.Accounts.SignIn
{
  [Obsolete("Will be removed after all customers moves to new login flow")]
  internal class ZumoSignInService : IZumoSignInService
  {
    private readonly IUnauthorizedApiClientFactory _unauthorizedApiClientFactory;
    private readonly IUnauthorizedApiHttpClientFactory _unauthorizedHttpClientFactory;
    
    public ZumoSignInService(IUnauthorizedApiClientFactory unauthorizedApiClientFactory, IUnauthorizedApiHttpClientFactory unauthorizedHttpClientFactory)
    {
      _unauthorizedApiClientFactory = unauthorizedApiClientFactory ?? throw new ArgumentNullException(nameof(unauthorizedApiClientFactory));
      _unauthorizedHttpClientFactory = unauthorizedHttpClientFactory ?? throw new ArgumentNullException(nameof(unauthorizedHttpClientFactory));
    }

    public async Task<UserLoginInfo> SignInAsync(SignInRequest signInRequest)
    {
      if (signInRequest == null)
      {
        throw new ArgumentNullException(nameof(signInRequest));
      }
      
      using (var apiClient = _unauthorizedApiClientFactory.Create(_unauthorizedHttpClientFactory))
      {
        // ConfigureAwait(false) lets the rest of the method, which only builds UserLoginInfo from
        // the result, continue without returning to the caller's synchronization context.
        var result = await apiClient.User
          .ZumoLoginAsync(signInRequest.Email, signInRequest.Password).ConfigureAwait(false);
        
        var userLoginInfo = new UserLoginInfo
        {
          AuthenticationToken = result.AuthenticationToken,
          AuthenticationTokenIsBearer = false,
          UserId = result.User.UserId,
          Email = result.User.Email,
          ImageUrl = result.User.ProfilePicture
        };
        
        return userLoginInfo;
      }
    }
  }
}
