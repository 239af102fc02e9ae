/*
 * Gives an element a caption. The caption starts as the string passed to the constructor and is
 * replaced each time dynamic properties load. A caption cell named in the config takes precedence.
 * Failing that, the original string is used as a key to look up a value in the XLS manager.
 * Derived classes call UpdateFontSize to restyle the caption and can override it to size their own
 * parts as well.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Support;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Spreadsheets;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public abstract class ElementWithCaptionViewModel<TConfig, TConfigDefaults> : ElementViewModel<TConfig, TConfigDefaults>
        where TConfig : ElementWithCaptionConfig
        where TConfigDefaults : ElementWithCaptionDefaults
    {
        /// <summary>
        /// Holds the constructor's caption string unchanged. Caption.Text is overwritten later, so
        /// the XLS lookup needs this copy to keep using the original key.
        /// </summary>
        private readonly string _captionValue;
        private TextElementViewModel _caption;

        public TextElementViewModel Caption
        {
            get => _caption;
            private set => SetProperty(ref _caption, value);
        }

        protected ElementWithCaptionViewModel(CoreElementContext<TConfig, TConfigDefaults> context, IXlsManager xls, string caption) : base(context, xls)
        {
            Caption = new TextElementViewModel(Config.Caption, ConfigDefaults.Caption) { Text = _captionValue = caption };
        }

        public override void LoadDynamicProperties()
        {
            base.LoadDynamicProperties();

            UpdateCaption();
        }

        /// <summary>
        /// Nothing in this class calls it, so derived classes decide when captions are resized.
        /// </summary>
        protected virtual void UpdateFontSize()
        {
            Caption.UpdateFontSize();
        }

        /// <summary>
        /// A cell named in the config wins and returns early. If there is no such cell and the key
        /// is unknown, the caption keeps its current text.
        /// </summary>
        private void UpdateCaption()
        {
            if (Workbook.TryParseCell(Config.CaptionCell, out SheetCell captionCell))
            {
                Caption.Text = Workbook.GetCellText(captionCell);
                return;
            }

            if (XlsManager.ContainsFromCell(_captionValue))
            {
                Caption.Text = XlsManager.GetFromCellStringValue(_captionValue);
            }
        }
    }
}
