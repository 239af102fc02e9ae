using System;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.Accounts.Delete
{
    /// <summary>
    /// Deletes a user's account on the server.
    /// </summary>
    public interface IDeleteAccountService
    {
        Task DeleteAsync(Guid userId);
    }
}
