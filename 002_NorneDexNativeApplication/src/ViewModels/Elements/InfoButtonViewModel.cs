/*
 * An info button that shows a cell's comment, or the cell's text if there is no comment, in a
 * message dialog. The caption comes from the captioned base class. The icon color comes from the
 * config, with a gray default. The icon size follows the device's font scale. The size is set at
 * construction and again on each font scale change message, when the platform supports such
 * changes.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.Constants;
using NorneDex.Native.Application.Messages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class InfoButtonViewModel : ElementWithCaptionViewModel<InfoButtonConfig, ElementWithCaptionDefaults>
    {
        /// <summary>
        /// The cell whose comment or text is shown when the button is pressed.
        /// </summary>
        private readonly SheetCell _cell;
        
        private ElementColor _iconButtonColor;
        private double _iconButtonSize;

        public ElementColor IconButtonColor
        {
            get => _iconButtonColor;
            private set => SetProperty(ref _iconButtonColor, value);
        }

        public double IconButtonSize
        {
            get => _iconButtonSize;
            private set => SetProperty(ref _iconButtonSize, value);
        }

        public ICommand ShowInfoCommand { get; }

        public InfoButtonViewModel(CoreElementContext<InfoButtonConfig, ElementWithCaptionDefaults> context, IXlsManager xls, SheetCell cell, string caption) : base(context, xls, caption)
        {
            _cell = cell;
            ShowInfoCommand = new AsyncCommand(ShowInfoAsync);
            IconButtonColor = Config.IconButtonColor ?? ElementColor.FromHex("#888888");

            // Subscribes only when the display service reports that the font scale can change.
            // Otherwise the size set below stays fixed.
            if (ServiceLocatorCore.DisplayMetricsService.SupportsFontSizeScaleChanges)
            {
                ServiceLocatorCore.MessagingManager.Subscribe<FontSizeScaleChangedMessage>(this, m =>
                                                                                                 {
                                                                                                     UpdateFontSize();
                                                                                                 });
            }
            
            // Sets the sizes once at construction so they are correct before any scale change
            // message arrives.
            UpdateFontSize();
        }

        /// <summary>
        /// Resizes the caption first, then scales the icon. For example, an overlay font size of 20
        /// with a scale of 1.5 gives an icon size of 30.
        /// </summary>
        protected override void UpdateFontSize()
        {
            base.UpdateFontSize();
            IconButtonSize  = GlobalVars.OverlayButtonFontSize * ServiceLocatorCore.DisplayMetricsService.FontSizeScale;
        }

        private async Task ShowInfoAsync()
        {
            // Falls back to the cell text only when the comment is null. An empty comment is kept
            // and, by the check below, shows no dialog.
            var info = Workbook.GetCellComment(_cell) ?? Workbook.GetCellText(_cell);
            
            if (!string.IsNullOrEmpty(info))
            {
                await ServiceLocatorCore.MessageDialogService.ShowMessageDialogAsync(Strings.Info, info);
            }
        }
    }
}
