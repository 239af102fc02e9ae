/*
 * Supplies the default API and login addresses as strings and the current ones as Uri, and creates
 * ApiClient instances, optionally without authentication.
 */
using System;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Application.Services
{
    public interface IApiClientService
    {
        string DefaultApiUrl { get; }
        string DefaultLoginUrl { get; }

        Uri ApiUrl { get; }

        Uri LoginUrl { get; }

        Task<ApiClient> CreateClientAsync(bool unauthenticated = false);
    }
}
