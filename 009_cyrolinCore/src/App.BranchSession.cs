using System.Runtime.CompilerServices;
using BranchXamarinSDK;
using NorneDex.Native.Application.Authentication.Providers;
using NorneDex.Shared.DAL;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace cyrolin.Core
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application, IBranchBUOSessionInterface
    {
    }
}
