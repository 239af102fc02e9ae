/*
 * One saved revision of a resource, with its creation time and its entity as an untyped JSON
 * object.
 */
using System;
using Newtonsoft.Json.Linq;

namespace NorneDex.Shared.DTO
{
    public class ResourceRevisionDto
    {
        public Guid ResourceId { get; set; }

        public string RevisionId { get; set; }

        public DateTimeOffset CreatedAt { get; set; }

        public JObject Entity { get; set; }
    }
}
