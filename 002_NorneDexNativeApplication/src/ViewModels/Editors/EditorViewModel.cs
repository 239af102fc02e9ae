/*
 * Base view models for editors that are bound to one spreadsheet cell. The outer class sets up
 * value styling, font scaling and auto-save, and declares the contract for loading, saving and
 * comparing values. The generic subclass adds a typed Value with coercion and an OldValue
 * snapshot. Data flows from the cell through LoadValue into Value; edits raise ValueChanged, which
 * calls SaveValue at once when auto-save is on, and SaveValue writes back and flags the workbook
 * as changed.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults.Editor;
using NorneDex.Native.Application.ViewModels.Elements;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Editors;
using NorneDex.Shared.DAL.Spreadsheets;
using System;

namespace NorneDex.Native.Application.ViewModels.Editors
{
    public abstract class EditorViewModel<TConfig, TConfigDefaults> : ElementWithCaptionAndMetricViewModel<TConfig, TConfigDefaults>, IEditor
        where TConfig : EditorConfig
        where TConfigDefaults : ElementDefaults
    {
        public SheetCell Cell { get; }

        private bool _valueFitTextOneLine;
        public bool ValueFitTextOneLine
        {
            get => _valueFitTextOneLine;
            set => SetProperty(ref _valueFitTextOneLine, value);
        }

        private ElementColor _valueTextColor;
        public ElementColor ValueTextColor
        {
            get => _valueTextColor;
            set => SetProperty(ref _valueTextColor, value);
        }

        private double _valueFontSize;
        public double ValueFontSize
        {
            get => _valueFontSize;
            set => SetProperty(ref _valueFontSize, value);
        }

        private ElementAlignment _valueHorizontalAlignment;
        public ElementAlignment ValueHorizontalAlignment
        {
            get => _valueHorizontalAlignment;
            set => SetProperty(ref _valueHorizontalAlignment, value);
        }

        private ElementFontStyle _valueFontStyle;
        public ElementFontStyle ValueFontStyle
        {
            get => _valueFontStyle;
            set => SetProperty(ref _valueFontStyle, value);
        }

        public bool AutoSaveEnabled { get; set; }

        public Action AutoSaveCallback { get; set; }

        /// <summary>
        /// Set by LoadValue implementations while they assign the loaded value, so ValueChanged
        /// does not save that value straight back.
        /// </summary>
        protected bool AutoSaveIgnoreChanges { get; set; }

        public override double? LayoutPadding => 20;

        public override double? LayoutMinHeight => 90;

        public EditorViewModel(CoreElementContext<TConfig, TConfigDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, caption)
        {
            Cell = cell;

            AutoSaveEnabled = false;
            AutoSaveCallback = null;

            // Config values take precedence; otherwise the defaults object or fixed fallbacks
            // apply, and text shrinks to fit one line unless the config turns that off.
            ValueHorizontalAlignment = Config.ValueHorizontalAlignment ?? ConfigDefaults.ValueHorizontalAlignment;
            ValueTextColor = Config.ValueTextColor ?? ElementColor.FromHex("#4B7EAA");
            ValueFitTextOneLine = Config.ValueAutoShrinkFontSize ?? true;
            ValueFontStyle = Config.ValueFontStyle ?? ConfigDefaults.ValueFontStyle;

            // listen to metric changes
            if (ServiceLocatorCore.DisplayMetricsService.SupportsFontSizeScaleChanges)
            {
                // Font sizes are recalculated whenever the platform reports a font-scale change,
                // but only on platforms that support such changes.
                ServiceLocatorCore.MessagingManager.Subscribe<Messages.FontSizeScaleChangedMessage>(this, (m) =>
                {
                    UpdateFontSize();
                });
            }

            // Runs once during construction so sizes are correct before any scale message arrives.
            UpdateFontSize();
            LoadDynamicProperties();
        }

        /// <summary>
        /// After the base reload, re-reads the cell so Value and the old-value snapshot match the
        /// current workbook.
        /// </summary>
        public override async System.Threading.Tasks.Task ReloadAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            await base.ReloadAsync(cancellationToken);
            LoadValue();
        }

        public abstract void LoadValue();

        public abstract void SaveValue();

        public abstract object GetOldValue();

        public abstract object GetNewValue();

        /// <summary>
        /// Subclasses override these when the stored value differs from the edited one, for example
        /// to parse text or to truncate dates.
        /// </summary>
        public virtual object ConvertOldValueToNative()
        {
            return GetOldValue();
        }

        public virtual object ConvertNewValueToNative()
        {
            return GetNewValue();
        }

        public abstract void SetValueNative(object value);

        protected override void UpdateFontSize()
        {
            base.UpdateFontSize();
            // With no configured size the base is 28, so a font scale of 1.5 gives 42.
            ValueFontSize = (Config.ValueFontSize ?? 28) * ServiceLocatorCore.DisplayMetricsService.FontSizeScale;
        }

        public bool IsChanged()
        {
            // object.Equals compares boxed values by content and treats two nulls as equal, so an
            // editor that loads empty and stays empty reports no change.
            return !object.Equals(GetOldValue(), GetNewValue());
        }

        protected virtual void ValueChanged()
        {
            // When auto-save is on, each effective change is saved and the callback is notified;
            // changes made during loading are skipped.
            if (AutoSaveEnabled && !AutoSaveIgnoreChanges)
            {
                SaveValue();
                AutoSaveCallback?.Invoke();
            }
        }
    }

    public abstract class EditorViewModel<T, TConfig, TConfigDefaults> : EditorViewModel<TConfig, TConfigDefaults>
        where TConfig : EditorConfig
        where TConfigDefaults : ElementDefaults
    {
        private T _value;
        public T Value
        {
            get => _value;
            set
            {
                // Coercion runs before SetProperty, so the stored value is always the coerced one,
                // and a change that coerces to the current value raises no ValueChanged.
                if (SetProperty(ref _value, CoerceValue(value))) // set new value
                {
                    ValueChanged();
                }
            }
        }

        private string _placeholder;
        public string Placeholder
        {
            get => _placeholder;
            set => SetProperty(ref _placeholder, value);
        }

        private ElementColor _placeholderColor;
        public ElementColor PlaceholderColor
        {
            get => _placeholderColor;
            set => SetProperty(ref _placeholderColor, value);
        }

        /// <summary>
        /// Value as last loaded or saved; IsChanged compares against this baseline.
        /// </summary>
        protected T OldValue { get; set; }

        public EditorViewModel(CoreElementContext<TConfig, TConfigDefaults> context, IXlsManager xls, SheetCell cell, string caption)
            : base(context, xls, cell, caption)
        {
            PlaceholderColor = ElementColor.FromHex("#CCCCCC");
            Placeholder = Strings.EditorValuePlaceholder;
        }

        protected virtual T CoerceValue(T value)
        {
            return value;
        }

        public override void LoadValue()
        {
            AutoSaveIgnoreChanges = true;

            // Reads the cell through the subclass's GetNativeValue; the setter coerces the value
            // before it becomes both Value and OldValue.
            Value = GetNativeValue();
            OldValue = Value;

            AutoSaveIgnoreChanges = false;
        }

        public override void SaveValue()
        {
            // Writes through the subclass, resets the baseline so IsChanged becomes false, and
            // marks the workbook as changed.
            SetNativeValue(Value);
            OldValue = Value;

            XlsManager.HasChanges = true;
        }


        public override object GetOldValue()
        {
            return OldValue;
        }

        public override object GetNewValue()
        {
            return Value;
        }

        protected abstract T GetNativeValue();

        protected abstract void SetNativeValue(T value);
    }
}
