using System;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.Migration;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;

namespace NorneDex.Shared.DAL.Configuration.Model
{
    public static class AppConfigExtensions
    {
        /// <summary>
        /// Indicates whether PDFing is configured on the current app
        /// </summary>
        public static bool HasPdfConfigured(this AppConfig appConfig)
        {
            if (appConfig == null)
            {
                throw new ArgumentNullException(nameof(appConfig));
            }

            // Any one of page, button or global settings is enough.
            return appConfig.HasPagePdfConfigure() || 
                   appConfig.HasButtonPdfConfigured() || 
                   appConfig.HasGlobalPdfConfigured();
        }

        /// <summary>
        /// Indicates whether PDFing is configured globally on the app
        /// </summary>
        public static bool HasGlobalPdfConfigured(this AppConfig appConfig)
        {
            if (appConfig == null)
            {
                throw new ArgumentNullException(nameof(appConfig));
            }

            return appConfig.PrintSheet != null || appConfig.PrintSheetCell != null;
        }

        /// <summary>
        /// Indicates whether pdfing is configured on pages
        /// </summary>
        public static bool HasPagePdfConfigure(this AppConfig appConfig)
        {
            if (appConfig == null)
            {
                throw new ArgumentNullException(nameof(appConfig));
            }

            // Throws if Pages is null.
            return appConfig.Pages.Any(t => t.PrintSheet != null || t.PrintSheetCell != null);
        }

        /// <summary>
        /// Indicates whether PDFing is configured on buttons
        /// </summary>
        public static bool HasButtonPdfConfigured(this AppConfig appConfig)
        {
            if (appConfig == null)
            {
                throw new ArgumentNullException(nameof(appConfig));
            }

            // SendAction derives from PrintAction and counts too; a mail action counts when it
            // attaches a PDF or names a cell that decides that.
            return appConfig.GetActionButtons().Any(
                t => t.Action is PrintAction || 
                     t.Action is SendMailAction sendmail && (sendmail.AttachPdf || sendmail.AttachPdfCell != null));
        }
    }
}
