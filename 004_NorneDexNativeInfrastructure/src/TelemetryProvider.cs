/*
 * Pairs an analytics service's event callback with the naming strategies used to rewrite event and
 * property names before sending.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Serialization;

namespace NorneDex.Native.Infrastructure
{
    internal class TelemetryProvider
    {
        public Action<string, IDictionary<string, string>> EventCallback { get; set; }
        public NamingStrategy EventNames { get; set; }
        public NamingStrategy PropertyNames { get; set; }
    }
}
