// Namespaces that files of this part import and that hold none of the types those files use. A namespace is seen
// only in the assembly that declares it, so they are declared here.

namespace NorneDex.Core.Application.Mobile.Lifecycle
{
}

namespace NorneDex.Native.Application.Abstractions
{
}

namespace NorneDex.Native.Application.Abstractions.AirSync
{
}

namespace NorneDex.Native.Application.Abstractions.Navigation
{
}

namespace NorneDex.Native.Application.Activity
{
}

namespace NorneDex.Native.Application.Authentication.Providers
{
}

namespace NorneDex.Native.Application.Events
{
}

namespace NorneDex.Native.Application.Models.Core
{
}

namespace NorneDex.Native.Application.PageCreator
{
}

namespace NorneDex.Native.Application.Sync.Messages
{
}

namespace NorneDex.Native.Application.Util
{
}

namespace NorneDex.Native.Application.ViewModels.Auth
{
}

namespace NorneDex.Native.Application.ViewModels.Card
{
}

namespace NorneDex.Native.Application.ViewModels.Card.Functions
{
}

namespace NorneDex.Native.Domain.Entity
{
}

namespace NorneDex.Native.Domain.Entity.Pedidos.DataMan
{
}

namespace NorneDex.Native.Domain.Enums
{
}

namespace NorneDex.Native.Domain.Enums.GenericData
{
}

namespace NorneDex.Native.Domain.File
{
}

namespace NorneDex.Native.Domain.Messages
{
}

namespace NorneDex.Native.Domain.Models
{
}

namespace NorneDex.Native.Domain.Models.AirCall
{
}

namespace NorneDex.Native.Domain.Repositories
{
}

namespace NorneDex.Native.Domain.Util
{
}

namespace NorneDex.Shared.DAL.Configuration.Model.Settings
{
}

namespace NorneDex.Shared.DAL.Flexcel.Excel
{
}

namespace NorneDex.Shared.DTO.Model.CardElements
{
}

namespace NorneDex.Shared.DTO.Model.Enums
{
}

namespace NorneDex.Shared.Util.Helpers
{
}

namespace NorneDex.Shared.Util.Telemetry
{
}

namespace NorneDex.Shared.Util.Xlsx
{
}

namespace NorneDex.Shared.Views.Forms
{
}

namespace cyrolin.Core.ApiModels.Responses
{
}

namespace cyrolin.Core.Contexts
{
}

namespace cyrolin.Core.Contexts.Abstractions
{
}

namespace cyrolin.Core.Extensions
{
}

namespace cyrolin.Core.Features
{
}

namespace cyrolin.Core.Handlers.Localization
{
}

namespace cyrolin.Core.Helper
{
}

namespace cyrolin.Core.Interfaces.Controls
{
}

namespace cyrolin.Core.Interfaces.Elements.Editor
{
}

namespace cyrolin.Core.Legacy.Colors
{
}

namespace cyrolin.Core.Listener
{
}

namespace cyrolin.Core.Models
{
}

namespace cyrolin.Core.Models.Dominio
{
}

namespace cyrolin.Core.Models.Flutter.Icons
{
}

namespace cyrolin.Core.Models.Menu
{
}

namespace cyrolin.Core.Nav
{
}

namespace cyrolin.Core.Providers.Login
{
}

namespace cyrolin.Core.Repositories.Base.Request
{
}

namespace cyrolin.Core.Repositories.Operation
{
}

namespace cyrolin.Core.Services.Abstractions
{
}

namespace cyrolin.Core.Services.Abstractions.Enums
{
}

namespace cyrolin.Core.Services.Abstractions.Features
{
}

namespace cyrolin.Core.Services.Abstractions.Models
{
}

namespace cyrolin.Core.Services.Abstractions.Wunderfeatures
{
}

namespace cyrolin.Core.Services.Storage.Options
{
}

namespace cyrolin.Core.UserControlPanels
{
}

namespace cyrolin.Core.Util
{
}

namespace cyrolin.Core.ViewModel
{
}

namespace cyrolin.Core.ViewModels.Data
{
}

namespace cyrolin.Core.Views.Containers
{
}

namespace cyrolin.Translations
{
}
