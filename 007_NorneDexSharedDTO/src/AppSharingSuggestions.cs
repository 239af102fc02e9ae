/*
 * Ordered list of people suggested as sharing targets.
 */
using System.Collections.Generic;

namespace NorneDex.Shared.DTO
{
    public class AppSharingSuggestions
    {
        public IList<AppSharingPeopleSuggestion> People { get; set; }
    }
}
