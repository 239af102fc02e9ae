using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Users.TermsOfUse;

namespace NorneDex.Native.Domain
{
    /// <summary>
    /// The terms of use the user consented to.
    /// </summary>
    public interface ITermsOfUseConsentsService
    {
        Task SetAllAsync(List<TermsOfUseConsent> entries);

        Task InsertAsync(TermsOfUseConsent entry);

        Task<List<TermsOfUseConsent>> GetAsync();

        Task ClearAsync();
    }
}
