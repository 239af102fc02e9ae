/*
 * Shows web content from the URL set in the config, on a gray background. It reads the URL once,
 * at construction.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration;
using NorneDex.Shared.DAL.Configuration.Model.Elements;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    /// <summary>
    /// The URL is copied once, so later changes to Config.Url are not reflected.
    /// </summary>
    public class HtmlElementViewModel : ElementViewModel<HtmlElementConfig, BaseElementDefaults>
    {
        public string SourceUrl { get; }

        public HtmlElementViewModel(CoreElementContext<HtmlElementConfig, BaseElementDefaults> context, IXlsManager xls) : base(context, xls)
        {
            SourceUrl = Config.Url;
            BackgroundColor = ElementColor.Gray;
        }
    }
}
