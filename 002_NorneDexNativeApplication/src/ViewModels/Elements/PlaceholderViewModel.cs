/*
 * Supplies the icon, icon height and message shown in place of an element, chosen by the type of
 * the element's config. List, chart and image configs each have their own icon and the larger 44
 * height. All other configs get a general icon and a height of 28. Only image configs get the
 * plain placeholder message; every other type gets the connect message.
 */
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Configuration.ConfigDefaults;
using NorneDex.Native.Application.Model;
using NorneDex.Native.Domain.Resources;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Charts;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Lists;

namespace NorneDex.Native.Application.ViewModels.Elements
{
    public class PlaceholderViewModel : ElementViewModel<ElementConfig, PlaceholderDefaults>
    {
        public string Icon
        {
            get
            {
                string fileName;

                // The type pattern is tested in order, and the first matching case wins, so a
                // config of several matching types gets the list icon.
                switch (Config)
                {
                    case ListConfig _:
                        fileName = "list_placeholder.svg";
                        break;
                    case ChartElementConfig _:
                        fileName = "chart_placeholder.svg";
                        break;
                    case ImageElementConfig _:
                        fileName = "image_placeholder.svg";
                        break;
                    default:
                        fileName = "general_placeholder.svg";
                        break;
                }
            
                // Resolves the file name through ImageNames.GetImage on each access instead of
                // caching the result.
                return ImageNames.GetImage(fileName);
            }
        }

        public double IconHeight
        {
            get
            {
                return Config is ListConfig || Config is ChartElementConfig || Config is ImageElementConfig ? 44 : 28;
            }
        }

        public string Message
        {
            get
            {
                if (Config is ImageElementConfig)
                    return Strings.PlaceholderMessage;
                return Strings.PlaceholderConnectMessage;
            }
        }

        public PlaceholderViewModel(CoreElementContext<ElementConfig, PlaceholderDefaults> context, IXlsManager xlsManager) : base(context, xlsManager)
        {
        }
    }
}
