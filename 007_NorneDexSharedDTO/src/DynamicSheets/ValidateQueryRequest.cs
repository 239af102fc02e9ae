/*
 * Request body holding a provider ID and a query that may be null.
 */
using JetBrains.Annotations;

namespace NorneDex.Shared.DTO.DynamicSheets
{
    public class ValidateQueryRequest
    {
        public string ProviderId { get; set; }

        [CanBeNull]
        public string Query { get; set; }
    }
}
