using System.Globalization;
using System.Resources;

namespace NorneDex.Native.Domain.Resources
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public class Strings
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Strings()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("NorneDex.Native.Domain.Resources.Strings", typeof(Strings).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all
        /// resource lookups using this strongly typed resource class.
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Looks up a localized string similar to About.
        /// </summary>
        public static string About
        {
            get
            {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Please confirm your email address first..
        /// </summary>
        public static string AccountConfirmationRequired
        {
            get
            {
                return ResourceManager.GetString("AccountConfirmationRequired", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to A confirmation email has been sent..
        /// </summary>
        public static string AccountConfirmationSent
        {
            get
            {
                return ResourceManager.GetString("AccountConfirmationSent", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete account.
        /// </summary>
        public static string AccountDelete
        {
            get
            {
                return ResourceManager.GetString("AccountDelete", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete.
        /// </summary>
        public static string AccountDeleteConfirm
        {
            get
            {
                return ResourceManager.GetString("AccountDeleteConfirm", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Do you really want to delete your account?.
        /// </summary>
        public static string AccountDeleteMessage
        {
            get
            {
                return ResourceManager.GetString("AccountDeleteMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Add.
        /// </summary>
        public static string Add
        {
            get
            {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Added an entry.
        /// </summary>
        public static string AddedEntry
        {
            get
            {
                return ResourceManager.GetString("AddedEntry", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Added {0}.
        /// </summary>
        public static string AddedEntryX
        {
            get
            {
                return ResourceManager.GetString("AddedEntryX", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Add to favorites.
        /// </summary>
        public static string AddToFavorites
        {
            get
            {
                return ResourceManager.GetString("AddToFavorites", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Add to home screen.
        /// </summary>
        public static string AddToHomeScreen
        {
            get
            {
                return ResourceManager.GetString("AddToHomeScreen", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Add {0} to your home screen?.
        /// </summary>
        public static string AddToHomeScreenMessage
        {
            get
            {
                return ResourceManager.GetString("AddToHomeScreenMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to All.
        /// </summary>
        public static string All
        {
            get
            {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Please allow access to your location in the settings..
        /// </summary>
        public static string AllowLocationInSettings
        {
            get
            {
                return ResourceManager.GetString("AllowLocationInSettings", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Version {0}.
        /// </summary>
        public static string AppVersionX
        {
            get
            {
                return ResourceManager.GetString("AppVersionX", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete calculation.
        /// </summary>
        public static string CalculationDelete
        {
            get
            {
                return ResourceManager.GetString("CalculationDelete", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Do you really want to delete this calculation?.
        /// </summary>
        public static string CalculationDeleteMessage
        {
            get
            {
                return ResourceManager.GetString("CalculationDeleteMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Upload.
        /// </summary>
        public static string CalculationUploadActionButton
        {
            get
            {
                return ResourceManager.GetString("CalculationUploadActionButton", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The data could not be uploaded and was saved on this device to upload later..
        /// </summary>
        public static string CalculationUploadMessageSavedLocally
        {
            get
            {
                return ResourceManager.GetString("CalculationUploadMessageSavedLocally", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The data has been uploaded..
        /// </summary>
        public static string CalculationUploadMessageSuccess
        {
            get
            {
                return ResourceManager.GetString("CalculationUploadMessageSuccess", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Upload pending data.
        /// </summary>
        public static string CalculationUploadPending
        {
            get
            {
                return ResourceManager.GetString("CalculationUploadPending", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The pending data could not be uploaded..
        /// </summary>
        public static string CalculationUploadPendingError
        {
            get
            {
                return ResourceManager.GetString("CalculationUploadPendingError", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Some data has not been uploaded yet. Upload it now?.
        /// </summary>
        public static string CalculationUploadPendingMessage
        {
            get
            {
                return ResourceManager.GetString("CalculationUploadPendingMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Cancel.
        /// </summary>
        public static string Cancel
        {
            get
            {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Cannot open the link {0}..
        /// </summary>
        public static string CannotOpenLinkX
        {
            get
            {
                return ResourceManager.GetString("CannotOpenLinkX", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Changed an entry.
        /// </summary>
        public static string ChangedEntry
        {
            get
            {
                return ResourceManager.GetString("ChangedEntry", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Changed {0}.
        /// </summary>
        public static string ChangedEntryX
        {
            get
            {
                return ResourceManager.GetString("ChangedEntryX", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Change history.
        /// </summary>
        public static string ChangeHistory
        {
            get
            {
                return ResourceManager.GetString("ChangeHistory", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Check for updates.
        /// </summary>
        public static string CheckForUpdates
        {
            get
            {
                return ResourceManager.GetString("CheckForUpdates", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Clear.
        /// </summary>
        public static string Clear
        {
            get
            {
                return ResourceManager.GetString("Clear", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Comments.
        /// </summary>
        public static string Comments
        {
            get
            {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to This account has no access to {0}..
        /// </summary>
        public static string DataProviderXUnauthorized
        {
            get
            {
                return ResourceManager.GetString("DataProviderXUnauthorized", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete app.
        /// </summary>
        public static string DeleteApp
        {
            get
            {
                return ResourceManager.GetString("DeleteApp", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Do you really want to delete {0}?.
        /// </summary>
        public static string DeleteAppXConfirmation
        {
            get
            {
                return ResourceManager.GetString("DeleteAppXConfirmation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Deleted an entry.
        /// </summary>
        public static string DeletedEntry
        {
            get
            {
                return ResourceManager.GetString("DeletedEntry", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Deleted {0}.
        /// </summary>
        public static string DeletedEntryX
        {
            get
            {
                return ResourceManager.GetString("DeletedEntryX", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete hub.
        /// </summary>
        public static string DeleteHub
        {
            get
            {
                return ResourceManager.GetString("DeleteHub", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Do you really want to delete {0}?.
        /// </summary>
        public static string DeleteHubXConfirmation
        {
            get
            {
                return ResourceManager.GetString("DeleteHubXConfirmation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to This app is only available online. Open it in the browser?.
        /// </summary>
        public static string DisableOfflineModeText
        {
            get
            {
                return ResourceManager.GetString("DisableOfflineModeText", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Online only.
        /// </summary>
        public static string DisableOfflineModeTitle
        {
            get
            {
                return ResourceManager.GetString("DisableOfflineModeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Distance (km).
        /// </summary>
        public static string DistanceCaptionKm
        {
            get
            {
                return ResourceManager.GetString("DistanceCaptionKm", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Count.
        /// </summary>
        public static string DynamicDashboardCountCaption
        {
            get
            {
                return ResourceManager.GetString("DynamicDashboardCountCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Last updated {0}.
        /// </summary>
        public static string DynamicDashboardLastUpdated
        {
            get
            {
                return ResourceManager.GetString("DynamicDashboardLastUpdated", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Other.
        /// </summary>
        public static string DynamicDashboardOtherCaption
        {
            get
            {
                return ResourceManager.GetString("DynamicDashboardOtherCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to {0} records.
        /// </summary>
        public static string DynamicDashboardRecordCount
        {
            get
            {
                return ResourceManager.GetString("DynamicDashboardRecordCount", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Sum of {0} by {1}.
        /// </summary>
        public static string DynamicDashboardSumCaptionXByY
        {
            get
            {
                return ResourceManager.GetString("DynamicDashboardSumCaptionXByY", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Edit.
        /// </summary>
        public static string Edit
        {
            get
            {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Enter a value.
        /// </summary>
        public static string EditorValuePlaceholder
        {
            get
            {
                return ResourceManager.GetString("EditorValuePlaceholder", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Enter your company credentials..
        /// </summary>
        public static string EnterCompanyCredentials
        {
            get
            {
                return ResourceManager.GetString("EnterCompanyCredentials", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Error.
        /// </summary>
        public static string Error
        {
            get
            {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to This item is not configured correctly..
        /// </summary>
        public static string ErrorItemConfigurations
        {
            get
            {
                return ResourceManager.GetString("ErrorItemConfigurations", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Your location could not be determined..
        /// </summary>
        public static string ErrorRetrievingLocation
        {
            get
            {
                return ResourceManager.GetString("ErrorRetrievingLocation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Upgrade.
        /// </summary>
        public static string ErrorSubscriptionUpgradeRequiredButton
        {
            get
            {
                return ResourceManager.GetString("ErrorSubscriptionUpgradeRequiredButton", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Please upgrade your subscription to do this..
        /// </summary>
        public static string ErrorSubscriptionUpgradeRequiredMessage
        {
            get
            {
                return ResourceManager.GetString("ErrorSubscriptionUpgradeRequiredMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Upgrade required.
        /// </summary>
        public static string ErrorSubscriptionUpgradeRequiredTitle
        {
            get
            {
                return ResourceManager.GetString("ErrorSubscriptionUpgradeRequiredTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The app could not be loaded..
        /// </summary>
        public static string ErrorUnableToLoadApp
        {
            get
            {
                return ResourceManager.GetString("ErrorUnableToLoadApp", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Enter the password of the spreadsheet..
        /// </summary>
        public static string ExcelPasswordMessage
        {
            get
            {
                return ResourceManager.GetString("ExcelPasswordMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Password required.
        /// </summary>
        public static string ExcelPasswordTitle
        {
            get
            {
                return ResourceManager.GetString("ExcelPasswordTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Export data.
        /// </summary>
        public static string ExportData
        {
            get
            {
                return ResourceManager.GetString("ExportData", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Export as PDF.
        /// </summary>
        public static string ExportPdf
        {
            get
            {
                return ResourceManager.GetString("ExportPdf", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Favorites.
        /// </summary>
        public static string Favorites
        {
            get
            {
                return ResourceManager.GetString("Favorites", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to General.
        /// </summary>
        public static string GeneralNotificationChannel
        {
            get
            {
                return ResourceManager.GetString("GeneralNotificationChannel", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Choose columns.
        /// </summary>
        public static string GridChooseColumns
        {
            get
            {
                return ResourceManager.GetString("GridChooseColumns", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Group by.
        /// </summary>
        public static string GridGroupBy
        {
            get
            {
                return ResourceManager.GetString("GridGroupBy", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to None.
        /// </summary>
        public static string GridGroupNone
        {
            get
            {
                return ResourceManager.GetString("GridGroupNone", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to History.
        /// </summary>
        public static string History
        {
            get
            {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Hubs.
        /// </summary>
        public static string Hubs
        {
            get
            {
                return ResourceManager.GetString("Hubs", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Imprint and legal information.
        /// </summary>
        public static string ImprintAndLegalInformation
        {
            get
            {
                return ResourceManager.GetString("ImprintAndLegalInformation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Info.
        /// </summary>
        public static string Info
        {
            get
            {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The invitation was sent to {0}, but you are logged in as {1}. Accept it anyway?.
        /// </summary>
        public static string InvitationDifferentEmail
        {
            get
            {
                return ResourceManager.GetString("InvitationDifferentEmail", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to {0} has invited you to the app {1}..
        /// </summary>
        public static string InvitationGreetingApp
        {
            get
            {
                return ResourceManager.GetString("InvitationGreetingApp", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to {0} has invited you to the hub {1}..
        /// </summary>
        public static string InvitationGreetingHub
        {
            get
            {
                return ResourceManager.GetString("InvitationGreetingHub", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to {0} has invited you to the team {1}..
        /// </summary>
        public static string InvitationGreetingTeam
        {
            get
            {
                return ResourceManager.GetString("InvitationGreetingTeam", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Invitation.
        /// </summary>
        public static string InvitationTitle
        {
            get
            {
                return ResourceManager.GetString("InvitationTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The new language applies after the app is restarted..
        /// </summary>
        public static string LanguageChanged
        {
            get
            {
                return ResourceManager.GetString("LanguageChanged", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to System default.
        /// </summary>
        public static string LanguageDefault
        {
            get
            {
                return ResourceManager.GetString("LanguageDefault", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Leave team.
        /// </summary>
        public static string LeaveTeam
        {
            get
            {
                return ResourceManager.GetString("LeaveTeam", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Do you really want to leave {0}?.
        /// </summary>
        public static string LeaveTeamXConfirmation
        {
            get
            {
                return ResourceManager.GetString("LeaveTeamXConfirmation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to List analysis.
        /// </summary>
        public static string ListAnalysis
        {
            get
            {
                return ResourceManager.GetString("ListAnalysis", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Show list.
        /// </summary>
        public static string ListFilteringShowList
        {
            get
            {
                return ResourceManager.GetString("ListFilteringShowList", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Show the list when a filter is applied?.
        /// </summary>
        public static string ListFilteringShowListPrompt
        {
            get
            {
                return ResourceManager.GetString("ListFilteringShowListPrompt", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to {0} rows.
        /// </summary>
        public static string ListRowCountMany
        {
            get
            {
                return ResourceManager.GetString("ListRowCountMany", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to 1 row.
        /// </summary>
        public static string ListRowCountOne
        {
            get
            {
                return ResourceManager.GetString("ListRowCountOne", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Delete row.
        /// </summary>
        public static string ListRowDelete
        {
            get
            {
                return ResourceManager.GetString("ListRowDelete", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Do you really want to delete this row?.
        /// </summary>
        public static string ListRowDeleteMessage
        {
            get
            {
                return ResourceManager.GetString("ListRowDeleteMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The last row cannot be deleted..
        /// </summary>
        public static string ListRowDeleteMessageLastRow
        {
            get
            {
                return ResourceManager.GetString("ListRowDeleteMessageLastRow", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Sort.
        /// </summary>
        public static string ListSort
        {
            get
            {
                return ResourceManager.GetString("ListSort", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Load calculation.
        /// </summary>
        public static string LoadCalculation
        {
            get
            {
                return ResourceManager.GetString("LoadCalculation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Log in.
        /// </summary>
        public static string Login
        {
            get
            {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Login required.
        /// </summary>
        public static string LoginRequired
        {
            get
            {
                return ResourceManager.GetString("LoginRequired", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Log out.
        /// </summary>
        public static string Logout
        {
            get
            {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to New.
        /// </summary>
        public static string NewNotifications
        {
            get
            {
                return ResourceManager.GetString("NewNotifications", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to No.
        /// </summary>
        public static string No
        {
            get
            {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to https://www.example.com/.
        /// </summary>
        public static string NorneDexWebSiteUrl
        {
            get
            {
                return ResourceManager.GetString("NorneDexWebSiteUrl", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Untitled.
        /// </summary>
        public static string NoTitlePlaceholder
        {
            get
            {
                return ResourceManager.GetString("NoTitlePlaceholder", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Not logged in.
        /// </summary>
        public static string NotLoggedIn
        {
            get
            {
                return ResourceManager.GetString("NotLoggedIn", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Not now.
        /// </summary>
        public static string NotNow
        {
            get
            {
                return ResourceManager.GetString("NotNow", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Notifications.
        /// </summary>
        public static string Notifications
        {
            get
            {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to OK.
        /// </summary>
        public static string OK
        {
            get
            {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Open browser.
        /// </summary>
        public static string OpenBrowser
        {
            get
            {
                return ResourceManager.GetString("OpenBrowser", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Password.
        /// </summary>
        public static string Password
        {
            get
            {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Connect data to show content here..
        /// </summary>
        public static string PlaceholderConnectMessage
        {
            get
            {
                return ResourceManager.GetString("PlaceholderConnectMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to No content yet..
        /// </summary>
        public static string PlaceholderMessage
        {
            get
            {
                return ResourceManager.GetString("PlaceholderMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Print.
        /// </summary>
        public static string Print
        {
            get
            {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Read.
        /// </summary>
        public static string ReadNotifications
        {
            get
            {
                return ResourceManager.GetString("ReadNotifications", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Please accept the privacy policy..
        /// </summary>
        public static string RegistrationAcceptPrivacyPolicyRequired
        {
            get
            {
                return ResourceManager.GetString("RegistrationAcceptPrivacyPolicyRequired", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Remember password.
        /// </summary>
        public static string RememberPassword
        {
            get
            {
                return ResourceManager.GetString("RememberPassword", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Remove from favorites.
        /// </summary>
        public static string RemoveFromFavorites
        {
            get
            {
                return ResourceManager.GetString("RemoveFromFavorites", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to The request was declined..
        /// </summary>
        public static string RequestDeclined
        {
            get
            {
                return ResourceManager.GetString("RequestDeclined", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Resend.
        /// </summary>
        public static string Resend
        {
            get
            {
                return ResourceManager.GetString("Resend", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to An email to reset your password has been sent..
        /// </summary>
        public static string ResetPasswordCompleted
        {
            get
            {
                return ResourceManager.GetString("ResetPasswordCompleted", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Reset values.
        /// </summary>
        public static string ResetValues
        {
            get
            {
                return ResourceManager.GetString("ResetValues", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Save calculation.
        /// </summary>
        public static string SaveCalculation
        {
            get
            {
                return ResourceManager.GetString("SaveCalculation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Scan barcode.
        /// </summary>
        public static string ScanBarcode
        {
            get
            {
                return ResourceManager.GetString("ScanBarcode", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Switch view.
        /// </summary>
        public static string ScheduleSwitchView
        {
            get
            {
                return ResourceManager.GetString("ScheduleSwitchView", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Day.
        /// </summary>
        public static string ScheduleViewModeDay
        {
            get
            {
                return ResourceManager.GetString("ScheduleViewModeDay", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Month.
        /// </summary>
        public static string ScheduleViewModeMonth
        {
            get
            {
                return ResourceManager.GetString("ScheduleViewModeMonth", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Week.
        /// </summary>
        public static string ScheduleViewModeWeek
        {
            get
            {
                return ResourceManager.GetString("ScheduleViewModeWeek", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Search.
        /// </summary>
        public static string Search
        {
            get
            {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Send as email.
        /// </summary>
        public static string SendAsEmail
        {
            get
            {
                return ResourceManager.GetString("SendAsEmail", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Series {0}.
        /// </summary>
        public static string SeriesX
        {
            get
            {
                return ResourceManager.GetString("SeriesX", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Settings.
        /// </summary>
        public static string Settings
        {
            get
            {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Reset prompts.
        /// </summary>
        public static string SettingsResetPrompts
        {
            get
            {
                return ResourceManager.GetString("SettingsResetPrompts", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Forget all answers given to prompts?.
        /// </summary>
        public static string SettingsResetPromptsConfirmation
        {
            get
            {
                return ResourceManager.GetString("SettingsResetPromptsConfirmation", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to {0} email addresses are not valid: {1}.
        /// </summary>
        public static string ShareInvalidEmailMany
        {
            get
            {
                return ResourceManager.GetString("ShareInvalidEmailMany", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to {0} is not a valid email address..
        /// </summary>
        public static string ShareInvalidEmailOne
        {
            get
            {
                return ResourceManager.GetString("ShareInvalidEmailOne", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Invited on {0}.
        /// </summary>
        public static string ShareInvitationDate
        {
            get
            {
                return ResourceManager.GetString("ShareInvitationDate", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Remove access.
        /// </summary>
        public static string ShareInvitationDelete
        {
            get
            {
                return ResourceManager.GetString("ShareInvitationDelete", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Remove access for {0}?.
        /// </summary>
        public static string ShareInvitationDeleteMessage
        {
            get
            {
                return ResourceManager.GetString("ShareInvitationDeleteMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Invitation.
        /// </summary>
        public static string ShareInvitationTitle
        {
            get
            {
                return ResourceManager.GetString("ShareInvitationTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Share link.
        /// </summary>
        public static string ShareLink
        {
            get
            {
                return ResourceManager.GetString("ShareLink", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Send a link to others..
        /// </summary>
        public static string ShareLinkInfo
        {
            get
            {
                return ResourceManager.GetString("ShareLinkInfo", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Share.
        /// </summary>
        public static string ShareTitle
        {
            get
            {
                return ResourceManager.GetString("ShareTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Add to Siri.
        /// </summary>
        public static string SiriShortcutAdd
        {
            get
            {
                return ResourceManager.GetString("SiriShortcutAdd", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Edit Siri shortcut.
        /// </summary>
        public static string SiriShortcutEdit
        {
            get
            {
                return ResourceManager.GetString("SiriShortcutEdit", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Pin to Start.
        /// </summary>
        public static string StartMenuPin
        {
            get
            {
                return ResourceManager.GetString("StartMenuPin", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Unpin from Start.
        /// </summary>
        public static string StartMenuUnpin
        {
            get
            {
                return ResourceManager.GetString("StartMenuUnpin", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Submit comment.
        /// </summary>
        public static string SubmitComment
        {
            get
            {
                return ResourceManager.GetString("SubmitComment", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Switch account.
        /// </summary>
        public static string SwitchAccount
        {
            get
            {
                return ResourceManager.GetString("SwitchAccount", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Tap to log in.
        /// </summary>
        public static string TapToLogin
        {
            get
            {
                return ResourceManager.GetString("TapToLogin", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Team hubs.
        /// </summary>
        public static string TeamHubs
        {
            get
            {
                return ResourceManager.GetString("TeamHubs", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Keep the entered values for the next time?.
        /// </summary>
        public static string UnsavedChangesMessage
        {
            get
            {
                return ResourceManager.GetString("UnsavedChangesMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Unsaved changes.
        /// </summary>
        public static string UnsavedChangesTitle
        {
            get
            {
                return ResourceManager.GetString("UnsavedChangesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Update.
        /// </summary>
        public static string UpdateAvailableInstall
        {
            get
            {
                return ResourceManager.GetString("UpdateAvailableInstall", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Skip.
        /// </summary>
        public static string UpdateAvailableSkip
        {
            get
            {
                return ResourceManager.GetString("UpdateAvailableSkip", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to A new version of {0} is available. Update now?.
        /// </summary>
        public static string UpdateAvailableText
        {
            get
            {
                return ResourceManager.GetString("UpdateAvailableText", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to A new version of {0} is available and must be installed..
        /// </summary>
        public static string UpdateAvailableTextForced
        {
            get
            {
                return ResourceManager.GetString("UpdateAvailableTextForced", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Update available.
        /// </summary>
        public static string UpdateAvailableTitle
        {
            get
            {
                return ResourceManager.GetString("UpdateAvailableTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Uploading file....
        /// </summary>
        public static string UploadingFile
        {
            get
            {
                return ResourceManager.GetString("UploadingFile", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to User name.
        /// </summary>
        public static string Username
        {
            get
            {
                return ResourceManager.GetString("Username", resourceCulture);
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Yes.
        /// </summary>
        public static string Yes
        {
            get
            {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
