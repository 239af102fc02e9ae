// Namespaces that files of this part import and that hold none of the types those files use. A namespace is seen
// only in the assembly that declares it, so they are declared here.

namespace NorneDex.Native.Application.Util
{
}

namespace NorneDex.Native.Application.ViewModels.Deedle
{
}

namespace NorneDex.Native.Application.Views.Elements.List
{
}

namespace NorneDex.Native.Domain.Configuration
{
}

namespace NorneDex.Native.Domain.Messaging
{
}

namespace NorneDex.Native.Domain.Services.DisplayMetrics
{
}

namespace NorneDex.Native.Domain.Support
{
}

namespace NorneDex.Shared.DAL.FileSystem.Ios
{
}
