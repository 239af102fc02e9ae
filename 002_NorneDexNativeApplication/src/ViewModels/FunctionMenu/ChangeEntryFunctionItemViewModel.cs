using NorneDex.Native.Application.Helpers;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Shared.DTO;
using System;
using System.Globalization;

namespace NorneDex.Native.Application.ViewModels.FunctionMenu
{
    public class ChangeEntryFunctionItemViewModel : FunctionItemViewModel
    {
        /// <summary>
        /// entry.CreatorId is read in the base call, so a null entry fails there before the null
        /// check runs.
        /// </summary>
        public ChangeEntryFunctionItemViewModel(AppListRowLogEntry entry, int column) : base(entry.CreatorId)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            // Column values are keyed by the column index as an invariant culture string, for
            // example column 2 gives "2".
            var columnString = column.ToString(CultureInfo.InvariantCulture);
            (entry.NewValues ?? entry.OldValues).TryGetValue(columnString, out object columnValue);
            string columnValueString = columnValue == null ? null : columnValue.ToString();

            switch (entry.Action)
            {
                case AppListRowLogEntryAction.Added:
                    Caption = (!string.IsNullOrEmpty(columnValueString)) ? string.Format(Strings.AddedEntryX, columnValueString) : Strings.AddedEntry;
                    break;
                case AppListRowLogEntryAction.Changed:
                    Caption = (!string.IsNullOrEmpty(columnValueString)) ? string.Format(Strings.ChangedEntryX, columnValueString) : Strings.ChangedEntry;
                    break;
                case AppListRowLogEntryAction.Deleted:
                    Caption = (!string.IsNullOrEmpty(columnValueString)) ? string.Format(Strings.DeletedEntryX, columnValueString) : Strings.DeletedEntry;
                    break;
                // Any other action leaves Caption unset.
                default:
                    break;
            }
            Author = entry.CreatorName;
            Date = FormatHelper.FormatDateShort(entry.CreatedAt.LocalDateTime);
        }

        public override void Tapped()
        {
        }
    }
}
