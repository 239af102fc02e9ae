/*
 * Sends a password-reset request for an email address through the unauthenticated API client. A
 * null email throws TypedArgumentNullException before any client is created. Otherwise a client is
 * built from the unauthorized HTTP client factory for the single SendPasswordResetAsync call, and
 * the using block disposes it even when that call throws.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Accounts;
using NorneDex.Native.Domain.Accounts.ResetPassword;
using NorneDex.Native.Infrastructure.Http;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.Accounts.ResetPassword
{
  internal class ResetPasswordService : IResetPasswordService
  {
    private readonly IUnauthorizedApiClientFactory _unauthorizedApiClientFactory;
    private readonly IUnauthorizedApiHttpClientFactory _unauthorizedHttpClientFactory;

    public ResetPasswordService(
      IUnauthorizedApiClientFactory unauthorizedApiClientFactory,
      IUnauthorizedApiHttpClientFactory unauthorizedHttpClientFactory)
    {
      _unauthorizedApiClientFactory = unauthorizedApiClientFactory ?? throw new ArgumentNullException(nameof(unauthorizedApiClientFactory));
      _unauthorizedHttpClientFactory = unauthorizedHttpClientFactory ?? throw new ArgumentNullException(nameof(unauthorizedHttpClientFactory));
    }

    public async Task ResetPasswordAsync(Email email)
    {
      if (email == null)
      {
        throw new TypedArgumentNullException<Email>(nameof(Email));
      }

      using (var client = _unauthorizedApiClientFactory.Create(_unauthorizedHttpClientFactory))
      {
        await client.User.SendPasswordResetAsync(email);
      }
    }
  }
}
