using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.TizenSpecific;
using Xamarin.Forms.Xaml;
using NorneDex.Shared.Util;
using System.Reactive.Disposables;
using NorneDex.Native.Configuration.Ioc;
using NorneDex.Native.Domain.Contract.Services;
using NorneDex.Native.Domain.Contract;
using NorneDex.Shared.DAL.Constants;
using NorneDex.Native.Application.Command;
using NorneDex.Shared.DAL.Filters;
using NorneDex.Native.Domain.Contract.Repositories;
using NorneDex.Shared.DTO.Parameters;
using NorneDex.Shared.DAL;
using Plugin.DeviceOrientation.Abstractions;
using System.Windows;
using cyrolin.Helpers.Extension;
using cyrolin.Core.Command;
using cyrolin.Core.Model.PageViewModels;
using cyrolin.Core.ViewModels.PageViewModels;

namespace cyrolin.Core.Views.PageViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentView
    {

    }
}
