using Newtonsoft.Json.Linq;
using NorneDex.Native.Application.Services.CardService;
using NorneDex.Shared.DAL.Scope;
using NorneDex.Shared.DTO.FlowEditor;
using NorneDex.Shared.Util;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using cyrolin.Core.Controls.Inputs.LabelInputs;
using cyrolin.Core.Controls.BodySyncfusionLayer;
using cyrolin.Core.Controls.Editors.Base;
using cyrolin.Core.Controls.Editors.Container;
using cyrolin.Core.Controls.Editors.Interfaces;
using cyrolin.Core.Controls.Editors.Items;
using cyrolin.Core.Controls.Editors.Lists;
using cyrolin.Core.Controls.Header;
using NorneDex.Shared.ImageGeneration;
using NorneDex.Native.Application.Services.PaymentService;
using cyrolin.Core.Controls.Editors.Inputs;
using Plugin.DeviceOrientation;
using Plugin.DeviceOrientation.Abstractions;
using MR.Gestures;
using Syncfusion.SfSchedule.XForms;
using Ioc.Inversion;
using cyrolin.Core.Controls.ConnectorLayer;
using cyrolin.Core.Controls.Connectors.Video;
using cyrolin.Core.Controls.Connectors.AR;
using cyrolin.Core.Controls.Connectors.ParticlesInformations;

using static cyrolin.Core.Controls.Editors.EditorBase;
using NorneDex.Shared.DAL.History;
using cyrolin.Core.Controls.Inputs.ListButtonInputs;
using Xamarin.Essentials;
using Branch = BranchXamarinSDK.Branch;
using cyrolin.Core.Controls.Editors;
using cyrolin.Core.Controls.Connectors;
using cyrolin.Core.Controls.Connectors.Audio;
using cyrolin.Core.Controls.Connectors.Connectors2D3D;
using cyrolin.Core.Controls.Connectors.Pdf;
using static cyrolin.Core.Controls.Editors.Items.DocumentUploaderItem;
using cyrolin.Core.Controls.Connectors.Link;
using cyrolin.Core.Controls.Connectors.DocumentUpload;
using cyrolin.Core.Controls.ProgressView;
using cyrolin.Core.Global.Views;
using cyrolin.Core.Controls.QrScanner;
using cyrolin.Core.Controls.SignaturePad;
using cyrolin.Core.Controls.ContentLayer;

namespace cyrolin.Core.Controls.Elements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CardList : ListContainer
    {
    }
}
