using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    /// <summary>
    /// Lets the user pick one of the configured values for a cell, from a list or with the previous
    /// and next buttons.
    /// </summary>
    public sealed class ToggleEditorViewModel : StepsEditorViewModel<ToggleValue, ToggleEditorConfig, ElementDefaults>
    {
        /// <summary>
        /// The configured values; with AllowEmptyValue an empty entry comes first.
        /// </summary>
        public IReadOnlyList<ToggleValue> Items { get; }

        public ToggleEditorViewModel(CoreElementContext<ToggleEditorConfig, ElementDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        {
            var items = new List<ToggleValue>();
            if (Config.AllowEmptyValue == true)
            {
                items.Add(new ToggleValue { Value = null, DisplayText = string.Empty });
            }

            items.AddRange(Config.ValueList ?? new List<ToggleValue>());
            Items = items;
        }

        public override object ConvertOldValueToNative()
        {
            return ToNative(OldValue);
        }

        public override object ConvertNewValueToNative()
        {
            return ToNative(Value);
        }

        public override void SetValueNative(object value)
        {
            Value = FindItem(value);
        }

        protected override ToggleValue GetNativeValue()
        {
            return FindItem(Workbook.GetCellValue(Cell));
        }

        protected override void SetNativeValue(ToggleValue value)
        {
            Workbook.SetCellValue(Cell, ToNative(value));
        }

        protected override Task<bool> LeftCommandHandlerAsync()
        {
            return Task.FromResult(Move(-1));
        }

        protected override Task<bool> RightCommandHandlerAsync()
        {
            return Task.FromResult(Move(1));
        }

        /// <summary>
        /// Moves to the neighbouring item and stops at the first and the last one; an empty selection
        /// moves to the first item.
        /// </summary>
        private bool Move(int direction)
        {
            if (Items.Count == 0)
            {
                return false;
            }

            var index = Value == null ? -1 : IndexOf(Value);
            var newIndex = index < 0 ? 0 : Math.Max(0, Math.Min(Items.Count - 1, index + direction));
            if (newIndex == index)
            {
                return false;
            }

            Value = Items[newIndex];
            return true;
        }

        private int IndexOf(ToggleValue value)
        {
            for (var i = 0; i < Items.Count; i++)
            {
                if (ReferenceEquals(Items[i], value))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// The item whose value reads like the cell value, e.g. the configured "1" for the number 1. A
        /// value that is not in the list gives the first item when ForceValidSelection is set, and no
        /// selection otherwise.
        /// </summary>
        private ToggleValue FindItem(object value)
        {
            var text = Convert.ToString(value, CultureInfo.InvariantCulture);
            var item = Items.FirstOrDefault(x => string.Equals(Convert.ToString(x.Value, CultureInfo.InvariantCulture), text, StringComparison.Ordinal)
                                                 && (x.Value == null) == (value == null));
            if (item == null && Config.ForceValidSelection == true)
            {
                item = Items.FirstOrDefault(x => x.Value != null);
            }

            return item;
        }

        /// <summary>
        /// The configured value as the cell would take it when typed, so "1" is stored as a number.
        /// </summary>
        private object ToNative(ToggleValue value)
        {
            return value?.Value == null ? null : Workbook.ParseCellText(Cell, Convert.ToString(value.Value, CultureInfo.InvariantCulture));
        }
    }
}
