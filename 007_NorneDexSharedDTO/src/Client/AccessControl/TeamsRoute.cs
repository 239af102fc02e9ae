/*
 * Entry point for teams. It lists all teams, and LeaveAsync deletes the given team record through
 * the table delete call after rejecting null. It also hands out per-team routes through its
 * indexers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Common;

namespace NorneDex.Shared.DTO.Client.AccessControl
{
    public class TeamsRoute : Route
    {
        /// <summary>
        /// A new TeamRoute is built on every access, and nothing is cached.
        /// </summary>
        public TeamRoute this[string teamId] => new TeamRoute(Client, teamId);

        /// <summary>
        /// The Guid is converted to its default hyphenated form of 32 hex digits grouped
        /// 8-4-4-4-12.
        /// </summary>
        public TeamRoute this[Guid teamId] => new TeamRoute(Client, teamId.ToString());

        public TeamsRoute(ApiClient client)
            : base(client)
        {
        }

        public Task<List<TeamPublic>> GetAsync()
        {
            return Client.TableGetAllAsync<TeamPublic>();
        }

        public Task LeaveAsync(TeamPublic obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(nameof(obj));
            }

            return Client.TableDeleteAsync(obj);
        }
    }
}
