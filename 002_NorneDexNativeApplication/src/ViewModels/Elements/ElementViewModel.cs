/*
 * Base for elements placed on tabs. The constructor resolves the shared appearance properties,
 * each from the element config with a fallback to the defaults, and then computes the initial
 * visibility. ReloadAsync re-evaluates visibility and the workbook-driven properties. Setters go
 * through SetProperty so that changes are notified. ElementVisibilityHelper decides visibility
 * from a static "isvisible" definition and an optional "isvisiblecell" reference, and the cell
 * takes precedence when it is present.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// Serves as an abstract class for all views that serve as elements on tabs.
    /// Generic parameter specifies the type of the configuration of the element
    /// <typeparamref name="TConfig"/>.
    /// </summary>
    public abstract class ElementViewModel<TConfig, TConfigDefaults> : BaseViewModel, IElement, IReloadableElement
        where TConfig : ElementConfig
        where TConfigDefaults : BaseElementDefaults
    {
        private string _backgroundImage;
        private ElementColor _backgroundColor;
        private ElementThickness _padding;
        private ElementThickness _margin;
        private double _cornerRadius;
        private bool _isVisible;
        private double _rotation;
        private bool _hasShadow;
        private ElementColor _borderColor;
        private double _opacity;

        /// <summary>
        /// Parsed once in the constructor; reloads read the referenced cell's current value but
        /// never re-read the definitions.
        /// </summary>
        private readonly bool? _isVisibleConfig;
        private readonly SheetCell? _isVisibleCell;

        public CoreElementContext<TConfig, TConfigDefaults> Context { get; }

        /// <summary>
        /// Read through the configurator on every access, so Context must be assigned before any
        /// property is resolved.
        /// </summary>
        protected TConfig Config => Context.ElementConfigurator.Config;
        protected TConfigDefaults ConfigDefaults => Context.ElementConfigurator.DefaultConfig;
        protected IXlsManager XlsManager { get; }
        protected IWorkbook Workbook { get; }

        ElementConfig IElement.Config => Config;

        public ElementLength HeightRequest { get; }

        public ElementColor BackgroundColor
        {
            get => _backgroundColor;
            protected set => SetProperty(ref _backgroundColor, value);
        }

        public string BackgroundImage
        {
            get => _backgroundImage;
            protected set => SetProperty(ref _backgroundImage, value);
        }

        public ElementThickness Padding
        {
            get => _padding;
            protected set => SetProperty(ref _padding, value);
        }

        public ElementThickness Margin
        {
            get => _margin;
            protected set => SetProperty(ref _margin, value);
        }

        public double CornerRadius
        {
            get => _cornerRadius;
            private set => SetProperty(ref _cornerRadius, value);
        }

        public bool IsVisible
        {
            get => _isVisible;
            protected set => SetProperty(ref _isVisible, value);
        }

        public double Rotation
        {
            get => _rotation;
            private set => SetProperty(ref _rotation, value);
        }

        public bool HasShadow
        {
            get => _hasShadow;
            protected set => SetProperty(ref _hasShadow, value);
        }

        public double Opacity
        {
            get => _opacity;
            private set => SetProperty(ref _opacity, value);
        }

        public string GroupName { get; }

        public ElementColor BorderColor
        {
            get => _borderColor;
            private set => SetProperty(ref _borderColor, value);
        }

        public virtual double? LayoutPadding => null;
        public virtual double? LayoutMinHeight => null;

        protected ElementViewModel(
            CoreElementContext<TConfig, TConfigDefaults> context,
            IXlsManager xlsManager)
        {
            // Context has to be set first because every line below reads Config and ConfigDefaults
            // through it.
            Context = context ?? throw new ArgumentNullException(nameof(context));
            XlsManager = xlsManager ?? throw new ArgumentNullException(nameof(xlsManager));
            Workbook = xlsManager.Workbook;

            BackgroundColor = Config.BackgroundColor ?? ConfigDefaults.BackgroundColor;
            BackgroundImage = Config.BackgroundImage ?? ConfigDefaults.BackgroundImage;
            CornerRadius = Config.CornerRadius ?? ConfigDefaults.CornerRadius;
            Rotation = Config.Rotation ?? ConfigDefaults.Rotation;
            BorderColor = Config.BorderColor ?? ConfigDefaults.BorderColor;
            HeightRequest = Config.Height ?? ConfigDefaults.Height;
            Padding = Config.Padding ?? ConfigDefaults.Padding;
            Margin = Config.Margin ?? ConfigDefaults.Margin;
            // Opacity is configured on a 0–10 scale. For example, 7 becomes 0.7.
            Opacity = (Config.Opacity ?? ConfigDefaults.Opacity) / 10d;
            GroupName = Config.GroupName;
            HasShadow = Config.HasShadow ?? ConfigDefaults.HasShadow;

            // Both visibility inputs must be assigned before UpdateIsVisible runs below.
            _isVisibleConfig = ElementVisibilityHelper.GetIsVisible(Config.Definitions);
            _isVisibleCell = ElementVisibilityHelper.GetIsVisibleCell(Config.Definitions, Workbook);

            // UpdateIsVisible is virtual, so a derived override runs here before the derived
            // constructor body has executed.
            UpdateIsVisible();
        }

        public virtual Task ReloadAsync(CancellationToken cancellationToken = default)
        {
            // Cancellation is checked only once, before any work starts.
            cancellationToken.ThrowIfCancellationRequested();
            UpdateIsVisible();
            LoadDynamicProperties();
            return Task.CompletedTask;
        }

        public virtual void UpdateIsVisible()
        {
            IsVisible = ElementVisibilityHelper.EvaluateIsVisible(_isVisibleConfig, _isVisibleCell, Workbook);
        }

        public virtual void LoadDynamicProperties()
        {
            UpdateBackgroundColor();
        }

        private void UpdateBackgroundColor()
        {
            // With no cell configured, the color resolved in the constructor stays.
            if (Config.BackgroundColorCell == null)
            {
                return;
            }

            var cell = Workbook.ParseCell(Config.BackgroundColorCell);
            // Only a non-blank string replaces the color. A blank or non-string cell leaves the
            // previous color in place, so clearing the cell does not restore the configured color.
            if (Workbook.GetCellValue(cell) is string backgroundColor && !string.IsNullOrWhiteSpace(backgroundColor))
            {
                BackgroundColor = ElementColor.FromHex(backgroundColor);
            }
        }
    }

    public static class ElementVisibilityHelper
    {
        public static bool EvaluateIsVisible(
            bool? isVisible,
            SheetCell? isVisibleCell,
            IWorkbook workbook)
        {
            if (workbook == null) throw new ArgumentNullException(nameof(workbook));

            // With no flag and no cell the result is true, and with flag false and no cell it is
            // false. When a cell is present its value decides regardless of the flag, and any
            // non-bool value counts as false.
            var isVisibleResult = isVisible ?? true;
            if (isVisibleCell.HasValue)
            {
                isVisibleResult = workbook.GetCellValue(isVisibleCell.Value) as bool? ?? false;
            }

            return isVisibleResult;
        }

        public static bool EvaluateIsVisible(Definitions definitions, IWorkbook workbook)
        {
            if (definitions == null) throw new ArgumentNullException(nameof(definitions));
            if (workbook == null) throw new ArgumentNullException(nameof(workbook));

            var isVisible = GetIsVisible(definitions);
            var isVisibleCell = GetIsVisibleCell(definitions, workbook);
            return EvaluateIsVisible(isVisible, isVisibleCell, workbook);
        }

        public static bool? GetIsVisible(Definitions definitions)
        {
            if (definitions == null) throw new ArgumentNullException(nameof(definitions));

            // The nullable result lets EvaluateIsVisible treat a missing value as visible.
            return definitions["isvisible"].ToBool();
        }

        public static SheetCell? GetIsVisibleCell(Definitions definitions, IWorkbook workbook)
        {
            if (definitions == null) throw new ArgumentNullException(nameof(definitions));
            if (workbook == null) throw new ArgumentNullException(nameof(workbook));

            // A missing reference yields no cell, leaving only the static flag to decide.
            var isVisibleCellRef = definitions["isvisiblecell"].ToString();
            return isVisibleCellRef == null ? (SheetCell?) null : workbook.ParseCell(isVisibleCellRef);
        }
    }
}
