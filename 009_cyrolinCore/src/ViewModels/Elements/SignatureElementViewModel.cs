/*
 * View model for a signature element built on the image-upload base. Its command opens a modal
 * signature pad page. On submit, the pad's image stream is read into bytes, wrapped as a file
 * named "signature.png" and handed to the base class's image selection. The modal closes only when
 * saving succeeds, so a failed save leaves the pad open.
 */
using NorneDex.Native.Application;
using NorneDex.Native.Application.AppContext;
using NorneDex.Native.Application.Command;
using NorneDex.Native.Application.ViewModels.Pages;
using NorneDex.Native.Domain;
using NorneDex.Native.Domain.Telemetry;
using NorneDex.Native.Domain.Xls;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using System.Threading.Tasks;
using System.Windows.Input;
using NorneDex.Native.Application.Configuration.ConfigDefaults.TextEditor;

namespace cyrolin.Core.ViewModels.Elements
{
    public sealed class SignatureElementViewModel : ImageUploadElementBaseViewModel<SignatureElementConfig, ElementDefaults>
    {
        #region Commands

        public ICommand SignDocumentCommand { get; }
        
        #endregion

        #region Constructor

        public SignatureElementViewModel(CoreElementContext<SignatureElementConfig, ElementDefaults> context, 
                                         IXlsManager xls,
                                         string caption)
            : base(context, xls, caption)
        {
            // ShowSignaturePad finishes right after pushing the page, so the command completes
            // before the user has signed.
            SignDocumentCommand = new AsyncCommand(() => ShowSignaturePad());
        }

        #endregion

        #region Internal methods
        
        private Task ShowSignaturePad()
        {
            // The pad gets the element config, and its submit command handles saving and closing
            // the page.
            SignaturePadPageViewModel page = new SignaturePadPageViewModel(Config)
            {
                SubmitCommand = new AsyncCommand<System.IO.Stream>(async stream =>
                {
                    if (await TrySaveSignatureStreamAsync(stream))
                        ServiceLocator.NavigationService.ContentPopModal();
                })
            };

            ServiceLocator.NavigationService.ContentPushModal(page);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Returns false rather than throwing: any error is logged to telemetry, and the caller
        /// then keeps the pad open.
        /// </summary>
        private async Task<bool> TrySaveSignatureStreamAsync(System.IO.Stream stream)
        {
            try
            {
                Model.FileReference file =
                    await CreateFileReferenceAsync(stream, "signature.png");
                await SelectImageFileAsync(file);
                return true;
            }
            catch (System.Exception ex)
            {
                ServiceLocatorCore.TelemetryService.Log(TelemetryLevel.Error, "SignDocument", ex);
                return false;
            }
        }

        /// <summary>
        /// Reads the whole stream into memory before building the file reference; null arguments
        /// throw, which TrySaveSignatureStreamAsync turns into a logged failure.
        /// </summary>
        private async Task<Model.FileReference> CreateFileReferenceAsync(System.IO.Stream stream, string fileName)
        {
            if (stream == null)
                throw new System.ArgumentNullException(nameof(stream));
            if (fileName == null)
                throw new System.ArgumentNullException(nameof(fileName));

            byte[] bytes = await StreamUtil.GetBytesFromStreamAsync(stream);
            return Model.FileReference.FromBytes(bytes, fileName);
        }
        
        #endregion
    }
}
