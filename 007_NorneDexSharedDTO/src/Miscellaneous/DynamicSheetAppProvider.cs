/*
 * Describes a data provider for dynamic sheets: its id and name, icon, feature flags, tables,
 * caption and description.
 */
using System;
using System.Collections.Generic;

namespace NorneDex.Shared.DTO.Miscellaneous
{
    public class DynamicSheetAppProvider
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>Get <see cref="NorneDex.Shared.DTO.Miscellaneous.DynamicSheetAppProvider.Icon"/> as URI.</summary>
        public Uri IconUrl => Uri.TryCreate(Icon, UriKind.Absolute, out var uri) ? uri : null;

        /// <summary>
        /// IconUrl parses this value on every read and yields null when it is null or not absolute,
        /// for example a relative path such as icons/a.png.
        /// </summary>
        public string Icon { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// This member is marked obsolete, so any use of it raises a warning at build time.
        /// </summary>
        [Obsolete]
        public bool DoPreAuth { get; set; }

        public bool StoreAuthToken { get; set; }

        public bool AllowCustomQueries { get; set; }

        public List<DynamicSheetAppProviderTable> Tables { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }
    }
}
