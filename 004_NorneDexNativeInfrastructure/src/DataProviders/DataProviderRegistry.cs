/*
 * A fixed table from address prefix to provider type, filled once in the constructor and read by
 * DataProviderFactory in both directions. Lookups use the dictionary's default ordinal,
 * case-sensitive comparison, so an address starting "Dropbox:" does not match the "dropbox" entry.
 */
using NorneDex.Native.Infrastructure.DataProviders.Dropbox;
using NorneDex.Native.Infrastructure.DataProviders.DynamicSheets;
using NorneDex.Native.Infrastructure.DataProviders.Google;
using NorneDex.Native.Infrastructure.DataProviders.Microsoft;
using System;
using System.Collections.Generic;

namespace NorneDex.Native.Infrastructure.DataProviders
{
    internal class DataProviderRegistry : Dictionary<string, Type>
    {
        const string DropboxPrefix = "dropbox";
        const string OneDrivePrefix = "onedrive";
        const string MsDrivePrefix = "msdrive";
        const string GoogleDrivePrefix = "googledrive";
        const string DynamicSheetPrefix = "ds";
        /// <summary>
        /// This is a separate key from "ds". The factory splits only at the first colon, so
        /// "ds-salesforce:x" yields the prefix "ds-salesforce" and never falls back to the "ds"
        /// entry.
        /// </summary>
        const string SalesforcePrefix = "ds-salesforce";

        public DataProviderRegistry()
        {
            Add(DropboxPrefix, typeof(DropboxDataProvider));
            Add(OneDrivePrefix, typeof(OneDriveDataProvider));
            Add(MsDrivePrefix, typeof(MsDriveDataProvider));
            Add(GoogleDrivePrefix, typeof(GoogleDriveDataProvider));
            Add(DynamicSheetPrefix, typeof(DynamicSheetDataProvider));
            Add(SalesforcePrefix, typeof(SalesforceDataProvider));
        }
    }
}
