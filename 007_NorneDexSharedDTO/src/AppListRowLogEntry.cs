/*
 * Logs one change to a row of an app's list: who made it and when, the action taken, and the row's
 * old and new values, each a string-keyed dictionary of untyped objects.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;
using NorneDex.Shared.DTO.Util.JsonSerialization;
using Newtonsoft.Json;

namespace NorneDex.Shared.DTO
{
    public class AppListRowLogEntry
    {
        public string Id { get; set; }

        public DateTimeOffset CreatedAt { get; set; }

        public string CreatorId { get; set; }

        public string CreatorName { get; set; }

        public string AppId { get; set; }

        public string ListId { get; set; }

        public AppListRowLogEntryAction Action { get; set; }

        public Dictionary<string, object> OldValues { get; set; }

        public Dictionary<string, object> NewValues { get; set; }
    }
}
