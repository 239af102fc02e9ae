using System;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DAL;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Spreadsheets.Lists;

namespace NorneDex.Native.Domain.Xls
{
    public class ColumnInformation
    {
        public string Id { get; }
        /// <summary>
        /// Binding paths are keyed by a fresh GUID per instance, so two ColumnInformation objects
        /// for the same AppColumn never share bindings.
        /// </summary>
        public string ValueBinding => $"NativeValues[{Id}]";
        public string DisplayTextBinding => $"DisplayTexts[{Id}]";
        public string BackgroundColorBinding => $"BackgroundColors[{Id}]";

        public string MappingName => ValueBinding;

        public AppColumn Config { get; }

        // This is some (mutable) state, cache if you will. Is the column visible in the CardList UI? This is independent
        // of the column's type and the content itself.
        public bool IsVisible { get; set; }

        // Some hackish inside-the-wrapper-state here. The reason, not only for this snippet, but in general throughout the wrapper, is serviceabilty.
        // One could re-write the entire "uninitialized" or missing data chain (services, providers, adapters, wrappers) - and that would be the
        // better and cleaner way in the long run - but something standing between prototype and production ready here needed some urging.

        // Column width if initialized. Has nothing to do with finding if the column actually exists (!= 0) - if not, don't even display
        public int              FColumnWidth        = -1;

        // Flag if the column is always visible even if not in metadata. While displaying columns that are not in metadata this can be used to suppress rendering of these columns
        public bool             FIsAlwaysVisible;

        // Flag if the column is not in metadata but just calculated on the fly. In combination with FIsAlwaysVisible this is used to Implement the distance column for this type
        public bool             FIsCalculated;

        // The values below must be separate as they are not equal to the index.
        // There are "virtual" columns (that do not exist in Excel)
        // and calculated ones like the distance column (which is calculated client side)
        public IListAdapter2    ListAdapter { get; }
        public int?             AdapterIndex { get;  }


        // This initialized means "can be used safely (and will not corrupt the storable workbook data like the NVs would)"
        public ColumnInformation(AppColumn column, IListAdapter2 listAdapter)
        {
            // A new Id on every construction; recreating the object changes all binding paths
            // derived from it.
            Id = Guid.NewGuid().ToString();
            Config = column ?? throw new ArgumentNullException(nameof(column));
            ListAdapter = listAdapter ?? throw new ArgumentNullException(nameof(listAdapter));

            // Example: a parsed index of 3 gives AdapterIndex 2. Columns whose index does not
            // parse keep AdapterIndex null and count as not existing.
            if (column.ParseIndex() is int index)
            {
                // Reverse the offset that was applied in AdaptersService.GetAdapterForColumn
                AdapterIndex = index - 1;
            }

            // The "distance" column skips ParseType, so it never throws for a missing type and
            // keeps a null AdapterIndex.
            if (column.Index == "distance")
            {
                Type = ColumnType.Distance;
                FColumnWidth = ServiceLocatorCore.DisplayMetricsService.ScaleFontSize(50);  // 50px as starting point. The OnlyStars would be 12px but we don't want that
                FIsAlwaysVisible = true;  // because it is not in Excel
                FIsCalculated = true;
            }
            else
            {
                // Any non-distance column whose type cannot be parsed makes construction throw.
                Type = column.ParseType() ?? throw new ArgumentOutOfRangeException(
                    nameof(column.Type),
                    $"Failed to get ColumnType from attribute value {column.Type}.");

                if (column.Width.HasValue)
                {
                    // Example: a configured width of 49.6 rounds to 50 before scaling.
                    FColumnWidth = (int) Math.Round(column.Width.Value);

                    if (FColumnWidth > 0)
                    {
                        FColumnWidth = ServiceLocatorCore.DisplayMetricsService.ScaleFontSize(FColumnWidth);
                    }
                }
            }
        }
        
        public ColumnType Type { get; }

        public bool ColumnExists() => AdapterIndex != null;

        public string GetHeaderText()
        {
            // A configured caption wins over both the distance caption and the spreadsheet header.
            if (Config.Caption != null) return Config.Caption;
                
            if (Config.Index == "distance") return Strings.DistanceCaptionKm;

            return AdapterIndex != null 
                ? ListAdapter.GetHeaderText((int)AdapterIndex) 
                : null;
        }
    }
}
