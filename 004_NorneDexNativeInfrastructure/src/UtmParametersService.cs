/*
 * Keeps UTM query parameters in settings: Save parses a query string into a key-value map, Get
 * returns the stored map, and Invalidate clears it to null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using NorneDex.Native.Domain;

namespace NorneDex.Native.Infrastructure
{
    internal class UtmParametersService : IUtmParametersService
    {
        private readonly ISettingsService _settingsService;

        public UtmParametersService(ISettingsService settingsService)

        {
            _settingsService = settingsService ?? throw new ArgumentNullException(nameof(settingsService));
        }

        public Dictionary<string, string> Get()
        {
            return _settingsService.UtmParameters;
        }

        public void Invalidate()
        {
            _settingsService.UtmParameters = null;
        }

        public void Save(string utmParameters)
        {
            if (!string.IsNullOrWhiteSpace(utmParameters))
            {
                // A leading question mark is added when missing, so "utm_source=a" and
                // "?utm_source=a" parse the same; blank input leaves the stored map unchanged.
                var query = HttpUtility.ParseQueryString(utmParameters.StartsWith("?") ? utmParameters : "?" + utmParameters);
                // Segments without a key are dropped, and a repeated key yields its values joined
                // by commas.
                _settingsService.UtmParameters = query.AllKeys.Where(x => x != null).ToDictionary(x => x, x => query[x]);
            }
        }
    }
}
