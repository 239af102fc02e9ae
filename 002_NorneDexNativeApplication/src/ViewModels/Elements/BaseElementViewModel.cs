/*
 * Holds the style values shared by layout elements: background, padding, margin, corner radius,
 * visibility, rotation, shadow, opacity and border color. Each value is resolved once in the
 * constructor, from the element config or, when that is unset, from a defaults object. Every value
 * is a bindable property set through SetProperty. The setters are protected, so only the element
 * or a subclass can change a style after construction.
 */
using System;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class BaseElementViewModel : BaseViewModel
    {
        /// <summary>
        /// These backing fields are written only through SetProperty in the protected setters
        /// below.
        /// </summary>
        private ElementColor _backgroundColor;
        private ElementThickness _padding;
        private ElementThickness _margin;
        private double _cornerRadius;
        private bool _isVisible;
        private double _rotation;
        private bool _hasShadow;
        private double _opacity;
        private ElementColor _borderColor;

        /// <summary>
        /// Both arguments are required. A null config or defaults throws ArgumentNullException
        /// before any property is assigned.
        /// </summary>
        public BaseElementViewModel(ElementConfig config, BaseElementDefaults defaults)
        {
            if (config == null)
                throw new ArgumentNullException(nameof(config));

            if (defaults == null)
                throw new ArgumentNullException(nameof(defaults));

            // Each style setting takes the configured value and falls back to the defaults when it is not set.
            this.BackgroundColor = config.BackgroundColor ?? defaults.BackgroundColor;
            this.Padding = config.Padding ?? defaults.Padding;
            this.Margin = config.Margin ?? defaults.Margin;
            // The config values for corner radius, visibility, rotation, shadow and opacity must
            // be nullable for ?? to compile here. Only null falls back to the default, so an
            // explicit 0 or false in config is kept. For example, a CornerRadius of 0 in config
            // stays 0 even if the default is 8.
            this.CornerRadius = config.CornerRadius ?? defaults.CornerRadius;
            this.IsVisible = config.IsVisible ?? defaults.IsVisible;
            this.Rotation = config.Rotation ?? defaults.Rotation;
            this.HasShadow = config.HasShadow ?? defaults.HasShadow;
            this.Opacity = config.Opacity ?? defaults.Opacity;
            this.BorderColor = config.BorderColor ?? defaults.BorderColor;
        }

        /// <summary>
        /// Every style property here follows the same pattern: a public getter, and a protected
        /// setter that goes through BaseViewModel.SetProperty.
        /// </summary>
        public ElementColor BackgroundColor
        {
            get { return _backgroundColor; }
            protected set { SetProperty(ref _backgroundColor, value); }
        }

        public ElementThickness Padding
        {
            get { return _padding; }
            protected set { SetProperty(ref _padding, value); }
        }

        public ElementThickness Margin
        {
            get { return _margin; }
            protected set { SetProperty(ref _margin, value); }
        }

        public double CornerRadius
        {
            get { return _cornerRadius; }
            protected set { SetProperty(ref _cornerRadius, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            protected set { SetProperty(ref _isVisible, value); }
        }

        public double Rotation
        {
            get { return _rotation; }
            protected set { SetProperty(ref _rotation, value); }
        }

        public bool HasShadow
        {
            get { return _hasShadow; }
            protected set { SetProperty(ref _hasShadow, value); }
        }

        /// <summary>
        /// Opacity is stored exactly as resolved from config or defaults, with no range applied
        /// here.
        /// </summary>
        public double Opacity
        {
            get { return _opacity; }
            protected set { SetProperty(ref _opacity, value); }
        }

        public ElementColor BorderColor
        {
            get { return _borderColor; }
            protected set { SetProperty(ref _borderColor, value); }
        }
    }
}
