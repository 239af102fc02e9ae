using System;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    /// <summary>
    /// An editor of one worksheet cell: it loads the cell's value, saves it back and tells whether it
    /// was changed.
    /// </summary>
    public interface IEditor
    {
        SheetCell Cell { get; }

        bool AutoSaveEnabled { get; set; }

        Action AutoSaveCallback { get; set; }

        void LoadValue();

        void SaveValue();

        bool IsChanged();

        object ConvertNewValueToNative();

        void SetValueNative(object value);
    }
}
