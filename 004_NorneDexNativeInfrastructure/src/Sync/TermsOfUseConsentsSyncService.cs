/*
 * Stores the user's terms-of-use consents as one list under "Profile/TermsOfUseConsent" in the
 * secure cache, with the most recently inserted consent first.
 */
namespace NorneDex.Native.Infrastructure.Sync
{
    using Domain;
    using Domain;
    using NorneDex.Shared.DTO.Users.TermsOfUse;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    internal class TermsOfUseConsentsSyncService : ITermsOfUseConsentsService
    {
        private const string ConsentsDatabaseLocationKey = "Profile/TermsOfUseConsent";

        public Task SetAllAsync(List<TermsOfUseConsent> entries)
        {
            if (entries == null)
            {
                throw new ArgumentNullException(nameof(entries));
            }

            // Replaces the stored list exactly as given, without deduplication or reordering.
            return ServiceLocatorCore.CacheService.SecureCache.InsertObject(ConsentsDatabaseLocationKey, entries);
        }

        public async Task InsertAsync(TermsOfUseConsent entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            var entries = await ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(ConsentsDatabaseLocationKey, () => new List<TermsOfUseConsent>());
            // Removes any consent equal to the new one by TermsOfUseConsent's Equals, then puts
            // the new one first; unlike recent queries, there is no size limit. Inserting Y',
            // equal to Y, into [X, Y] gives [Y', X].
            entries = new[] { entry }.Concat(entries.Where(x => !x.Equals(entry))).ToList();

            await ServiceLocatorCore.CacheService.SecureCache.InsertObject(ConsentsDatabaseLocationKey, entries);
        }

        public Task<List<TermsOfUseConsent>> GetAsync()
            => ServiceLocatorCore.CacheService.SecureCache.GetOrCreateObject(ConsentsDatabaseLocationKey, () => new List<TermsOfUseConsent>());

        /// <summary>
        /// Writes an empty list rather than deleting the key, so GetAsync afterwards returns that
        /// empty list.
        /// </summary>
        public Task ClearAsync()
            => ServiceLocatorCore.CacheService.SecureCache.InsertObject(ConsentsDatabaseLocationKey, new List<TermsOfUseConsent>());
    }
}
