/*
 * Calls the team policies endpoint, building its path from the team id held by the base class.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.AccessControl;

namespace NorneDex.Shared.DTO.Client.AccessControl
{
    /// <summary>
    /// Auth policies:
    /// - Team
    /// </summary>
    public class TeamRoute : TeamRouteBase
    {
        public TeamRoute(ApiClient client, string teamId) : base(client, teamId) { }

        /// <summary>
        /// The team id is URL-escaped so characters such as slashes or spaces stay inside one path
        /// segment.
        /// </summary>
        public Task<TeamPolicies> GetPoliciesAsync() => Client.InvokeAsync<TeamPolicies>($"teams/{Uri.EscapeDataString(TeamId)}/policies", HttpMethod.Get);
    }
}
