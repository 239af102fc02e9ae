/*
 * Flat search hit with name, description, card definitions and team data; unlike ResourcePublic,
 * CreatorId and TeamId here are Guids, not strings.
 */
using System;
using NorneDex.Shared.DTO.Enums;

namespace NorneDex.Shared.DTO
{
    [Obsolete]
    public class GlobalSearchResultsElement
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string CardDefinitions { get; set; }

        public Guid CreatorId { get; set; }
        public Guid TeamId { get; set; }
        public string TeamName { get; set; }
    }
}
