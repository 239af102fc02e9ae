/*
 * Registers a new user through the API and returns the password to sign in with, plus login info
 * when the server already issued a session. Both public overloads map their domain request onto
 * one SignupRequest DTO and share a private method. That method first calls SignupAsync with the
 * stored UTM parameters, and if the API answers 404 Not Found it falls back to ZumoSignupAsync. A
 * regular request carries a password and a newsletter choice, while an express request carries an
 * invitation id and no password.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.SignUp;
using NorneDex.Native.Infrastructure.Http;
using NorneDex.Shared.DTO.Authentication;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.Accounts.SignUp
{
  internal class SignUpService : ISignUpService
  {
    private readonly IUnauthorizedApiClientFactory _unauthorizedApiClientFactory;
    private readonly IUnauthorizedApiHttpClientFactory _unauthorizedHttpClientFactory;
    private readonly IUtmParametersService _utmParametersService;

    public SignUpService(
      IUnauthorizedApiClientFactory unauthorizedApiClientFactory, 
      IUnauthorizedApiHttpClientFactory unauthorizedHttpClientFactory,
      IUtmParametersService utmParametersService)
    {
      _unauthorizedApiClientFactory = unauthorizedApiClientFactory ?? throw new ArgumentNullException(nameof(unauthorizedApiClientFactory));
      _unauthorizedHttpClientFactory = unauthorizedHttpClientFactory ?? throw new ArgumentNullException(nameof(unauthorizedHttpClientFactory));
      _utmParametersService = utmParametersService ?? throw new ArgumentNullException(nameof(utmParametersService));
    }

    public Task<(string Password, UserLoginInfo UserLoginInfo)> SignUpAsync(RegularSignUpRequest regularSignUpRequest)
    {
      if (regularSignUpRequest == null)
      {
        throw new ArgumentNullException(nameof(regularSignUpRequest));
      }

      var signupRequest = new SignupRequest
      {
        Email = regularSignUpRequest.Email,
        Password = regularSignUpRequest.Password,
        FirstName = regularSignUpRequest.FirstName,
        LastName = regularSignUpRequest.LastName,
        SubscribeToNewsletter = regularSignUpRequest.SubscribeToNewsletter,
        CompanyName = regularSignUpRequest.CompanyName
      };

      return SignUpAsync(signupRequest);
    }
    
    public Task<(string Password, UserLoginInfo UserLoginInfo)> SignUpAsync(ExpressSignUpRequest expressSignUpRequest)
    {
      if (expressSignUpRequest == null)
      {
        throw new ArgumentNullException(nameof(expressSignUpRequest));
      }

      // No password is set here, so the returned password depends on the server's
      // GeneratedPassword. On the 404 fallback path the returned password is null.
      var signupRequest = new SignupRequest
      {
        Email = expressSignUpRequest.Email,
        FirstName = expressSignUpRequest.FirstName,
        LastName = expressSignUpRequest.LastName,
        InvitationId = expressSignUpRequest.InvitationId,
        CompanyName = expressSignUpRequest.CompanyName
      };

      return SignUpAsync(signupRequest);
    }

    private async Task<(string Password, UserLoginInfo UserLoginInfo)> SignUpAsync(SignupRequest signUpRequest)
    {
      using (var apiClient = _unauthorizedApiClientFactory.Create(_unauthorizedHttpClientFactory))
      {
        try
        {
          var utms = _utmParametersService.Get();
          var result = await apiClient.User.SignupAsync(signUpRequest, utms);
          
          // The primary endpoint returns null login info. The password returned is
          // GeneratedPassword when the server supplies one, and otherwise the password from the
          // request.
          return (result.GeneratedPassword ?? signUpRequest.Password, null);
        }
        catch (ApiException e) when (e.Error.Status == HttpStatusCode.NotFound)
        {
          var result = await apiClient.User.ZumoSignupAsync(signUpRequest);

          var userLoginInfo = new UserLoginInfo
          {
            AuthenticationToken = result.AuthenticationToken,
            AuthenticationTokenIsBearer = false,
            UserId = result.User.UserId,
            Email = result.User.Email,
            ImageUrl = result.User.ProfilePicture
          };
          
          return (signUpRequest.Password, userLoginInfo);
        }
      }
    }
  }
}
