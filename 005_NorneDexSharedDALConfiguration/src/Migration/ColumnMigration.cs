/*
 * Builds the column list for a list configuration. Columns already declared in the XML model are
 * used as they stand. Otherwise list and detail definitions are merged into one list, matched by
 * their Index string through GetOrCreateColumn, so a column named in both gets its list and detail
 * settings on one object. Legacy drilldown and sum indexes are then applied unless some column
 * already has a drilldown position. List parsing must run before detail parsing, because detail
 * parsing compares against the Type the list step set.
 */
namespace NorneDex.Shared.DAL.Configuration.Migration
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Model;
    using Model.Lists;
    using XmlModel;

    public static class ColumnMigration
    {
        public static List<AppColumn> GetColumns(ListConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            // When non-empty this is config.Xml.Columns itself, so the drilldown step below adds
            // to and edits that same list.
            List<AppColumn> columns = config.Xml.Columns;

            if (columns == null || columns.Count == 0)
            {
                columns = new List<AppColumn>();
                ParseListColumns(config, columns);
                ParseDetailColumns(config, columns);
            }

            // This guard looks only at drilldown positions: one column with a drilldown position
            // also skips the sum columns, and an empty list always runs the step.
            if (columns.All(x => !x.DrilldownPosition.HasValue))
            {
                ParseDrillDownAndSumColumns(config, columns);
            }

            return columns;
        }

        private static void ParseListColumns(ListConfig config, List<AppColumn> columns)
        {
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            if (columns == null)
            {
                throw new ArgumentNullException(nameof(columns));
            }

            // Positions are 1-based and counted only for definitions with an Index: indexes "3",
            // null, "5" get positions 1 and 2.
            int position = 1;
            // XML list columns, when any exist, replace config.ListColumns entirely, and only this
            // branch copies the Caption.
            if (config.Xml.ListColumns != null && config.Xml.ListColumns.Any())
            {
                foreach (var definition in config.Xml.ListColumns)
                {
                    if (definition.Index == null)
                    {
                        continue;
                    }

                    AppColumn column = GetOrCreateColumn(definition.Index, columns);
                    column.Type = definition.Type;
                    column.Caption = definition.Caption;
                    column.Width = definition.Width;
                    column.ListPosition = position;

                    position++;
                }
            }
            else
            {
                var listColumns = config.ListColumns;
                if (listColumns == null)
                {
                    return;
                }

                foreach (ListColumnDefinition definition in listColumns)
                {
                    if (definition.Index == null)
                    {
                        continue;
                    }

                    AppColumn column = GetOrCreateColumn(definition.Index, columns);
                    column.Width = definition.Width;
                    column.Type = definition.Type;
                    column.ListPosition = position;

                    position++;
                }
            }


        }

        private static void ParseDetailColumns(ListConfig config, List<AppColumn> columns)
        {

            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            if (columns == null)
            {
                throw new ArgumentNullException(nameof(columns));
            }

            var listColumns = config.DetailColumns;

            if (listColumns == null)
            {
                return;
            }

            int position = 1;

            foreach (DetailColumnDefinition definition in listColumns)
            {
                if (definition.Index == null)
                {
                    continue;
                }

                AppColumn column = GetOrCreateColumn(definition.Index, columns);

                // A column created here rather than in the list step still has its default Type,
                // so DetailType is set unless the definition's Type equals that default.
                if (column.Type != definition.Type)
                {
                    column.DetailType = definition.Type;
                }

                column.Permissions = definition.Permissions;
                column.DefaultValueCell = definition.DefaultValueCell;
                column.DetailPosition = position;

                position++;
            }
        }

        private static void ParseDrillDownAndSumColumns(ListConfig config, List<AppColumn> columns)
        {
            List<int> drillDownColumns = config.DrillDownColumns ?? new List<int>();
            List<int> sumColumns = config.SumColumns ?? new List<int>();

            // Drilldown and sum positions are 0-based, unlike list and detail positions: drilldown
            // columns [4, 2] give column "4" position 0 and column "2" position 1. Integers are
            // formatted with the invariant culture to match Index strings, and an index with no
            // column yet gets a new one holding only Index.
            for (int i = 0; i < drillDownColumns.Count; i++)
            {
                AppColumn column = GetOrCreateColumn(drillDownColumns[i].ToString(CultureInfo.InvariantCulture), columns);

                // A repeated index keeps the position of its first occurrence.
                if (!column.DrilldownPosition.HasValue)
                {
                    column.DrilldownPosition = i;
                }
            }

            for (int i = 0; i < sumColumns.Count; i++)
            {
                AppColumn column = GetOrCreateColumn(sumColumns[i].ToString(CultureInfo.InvariantCulture), columns);

                if (!column.SumPosition.HasValue)
                {
                    column.SumPosition = i;
                }
            }
        }

        private static AppColumn GetOrCreateColumn(string index, List<AppColumn> columns)
        {
            if (index == null)
            {
                throw new ArgumentNullException(nameof(index));
            }

            if (columns == null)
            {
                throw new ArgumentNullException(nameof(columns));
            }

            // Lookup is an ordinal string comparison, so "03" and "3" are different columns.
            AppColumn column = columns.FirstOrDefault(x => x.Index == index);
            if (column == null)
            {
                column = new AppColumn { Index = index };
                columns.Add(column);
            }

            return column;
        }
    }
}
