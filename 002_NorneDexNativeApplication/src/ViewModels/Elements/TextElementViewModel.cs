/*
 * Holds a text element's display settings as bindable properties, taking each setting from the
 * config when present and otherwise from the defaults. Font size is the resolved base size
 * multiplied by the display's font scale. The config and defaults are kept so UpdateFontSize can
 * recompute size after the scale changes.
 */
using System;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.ViewModels.Editors;
using NorneDex.Native.Domain;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public sealed class TextElementViewModel : BaseElementViewModel
    {
        /// <summary>
        /// Kept so UpdateFontSize can recompute from the unscaled source size.
        /// </summary>
        private readonly TextElementConfig _config;
        private readonly TextElementDefaults _defaults;
        private string _text;
        private ElementColor _textColor;
        private ElementLineBreakMode _lineBreakMode;
        private double _fontSize;
        private ElementFontStyle _fontStyle;
        private bool _autoShrinkFontSize;
        private ElementAlignment _horizontalAlignment;
        private ElementAlignment _verticalAlignment;

        private ElementAlignment _horizontalTextAlignment;
        private ElementAlignment _verticalTextAlignment;

        public string Text
        {
            get => _text;

            // Public setters let owners replace the text or styling after construction.
            set => SetProperty(ref _text, value);
        }

        public ElementColor TextColor
        {
            get => _textColor;
            set => SetProperty(ref _textColor, value);
        }

        public ElementLineBreakMode LineBreakMode
        {
            get => _lineBreakMode;
            set => SetProperty(ref _lineBreakMode, value);
        }

        public double FontSize
        {
            get => _fontSize;
            set => SetProperty(ref _fontSize, value);
        }

        public ElementFontStyle FontStyle
        {
            get => _fontStyle;
            set => SetProperty(ref _fontStyle, value);
        }

        public bool AutoShrinkFontSize
        {
            get => _autoShrinkFontSize;
            set => SetProperty(ref _autoShrinkFontSize, value);
        }

        public ElementAlignment HorizontalAlignment
        {
            get => _horizontalAlignment;
            set => SetProperty(ref _horizontalAlignment, value);
        }

        public ElementAlignment VerticalAlignment
        {
            get => _verticalAlignment;
            set => SetProperty(ref _verticalAlignment, value);
        }

        public ElementAlignment HorizontalTextAlignment
        {
            get => _horizontalTextAlignment;
            set => SetProperty(ref _horizontalTextAlignment, value);
        }

        public ElementAlignment VerticalTextAlignment
        {
            get => _verticalTextAlignment;
            set => SetProperty(ref _verticalTextAlignment, value);
        }

        /// <summary>
        /// The base constructor receives config and defaults before the null checks here run.
        /// </summary>
        public TextElementViewModel(TextElementConfig config, TextElementDefaults defaults) : base(config, defaults)
        {
            _config = config ?? throw new ArgumentNullException(nameof(config));
            _defaults = defaults ?? throw new ArgumentNullException(nameof(defaults));

            // Text has no default fallback, so a config without text leaves Text null.
            Text = config.Text;
            TextColor = config.TextColor ?? defaults.TextColor;
            LineBreakMode = config.LineBreakMode ?? defaults.LineBreakMode;
            // Example: a null config size, a default of 14 and a scale of 1.5 give 21.
            FontSize = (config.FontSize ?? defaults.FontSize) * ServiceLocatorCore.DisplayMetricsService.FontSizeScale;
            FontStyle = config.FontStyle ?? defaults.FontStyle;
            AutoShrinkFontSize = config.AutoShrinkFontSize ?? defaults.AutoShrinkFontSize;
            HorizontalAlignment = config.HorzAlign ?? defaults.HorizontalAlignment;
            VerticalAlignment = config.VertAlign ?? defaults.VerticalAlignment;
            HorizontalTextAlignment = config.TextHorzAlign ?? defaults.HorizontalTextAlignment;
            VerticalTextAlignment = config.TextVertAlign ?? defaults.VerticalTextAlignment;
        }

        /// <summary>
        /// Recomputes from the stored unscaled size instead of the current FontSize, so repeated
        /// scale changes do not build on each other. Example: a base size of 14 at scale 1.5 gives
        /// 21, and at a later scale of 2 it gives 28, not 42.
        /// </summary>
        public void UpdateFontSize()
        {
            FontSize = (_config.FontSize ?? _defaults.FontSize) * ServiceLocatorCore.DisplayMetricsService.FontSizeScale;
        }
    }
}
