/*
 * Base for routes scoped to one team. The constructor stores the team id and throws on null, so
 * derived routes can rely on TeamId being set; an empty string is still accepted.
 */
using NorneDex.Shared.DTO.Common;
using System;
using System.Net.Http;

namespace NorneDex.Shared.DTO.Client.AccessControl
{
    public abstract class TeamRouteBase : Route
    {
        protected string TeamId { get; }

        public TeamRouteBase(
            ApiClient client,
            string teamId)
            : base(client)
        {
            TeamId = teamId ?? throw new ArgumentNullException(nameof(teamId));
        }
    }
}
