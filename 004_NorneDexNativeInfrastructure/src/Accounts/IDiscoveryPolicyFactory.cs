using IdentityModel.Client;

namespace NorneDex.Native.Infrastructure.Accounts
{
    /// <summary>
    /// Creates the policy with which the identity server's discovery document is checked.
    /// </summary>
    internal interface IDiscoveryPolicyFactory
    {
        DiscoveryPolicy Create();
    }
}
