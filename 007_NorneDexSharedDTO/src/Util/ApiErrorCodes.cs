using NorneDex.Shared.DTO.Util.JsonSerialization;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Reflection;

namespace NorneDex.Shared.DTO.Util
{
    /// <summary>
    /// ApiErrorCode factories.
    /// </summary>
    public static class ApiErrorCodes
    {
        // ---- NO INSTANCES --------------------------------------------------

        private static readonly Lazy<IDictionary<string, ApiErrorCode>> _errorCodesLazy =
            new Lazy<IDictionary<string, ApiErrorCode>>(
                () =>
                {
                    // Built once on first access through Lazy, so the reflection scan runs a
                    // single time and later reads return the same dictionary.
                    Dictionary<string, ApiErrorCode> result = new Dictionary<string, ApiErrorCode>();
                    // Only public fields whose type is ApiErrorCode or derives from it are
                    // collected, so the private Lazy field and the property are skipped.
                    foreach (FieldInfo field in typeof(ApiErrorCodes).GetTypeInfo().DeclaredFields.Where(f => f.IsPublic && typeof(ApiErrorCode).IsAssignableFrom(f.FieldType)))
                    {
                        // Keyed by the C# field name, not by the wire error code string; a renamed
                        // field changes its key here. The obsolete entries with a null code are
                        // included too.
                        result[field.Name] = (ApiErrorCode)field.GetValue(null);
                    }
                    // Wrapped read-only so callers cannot add or remove codes from the shared map.
                    return new ReadOnlyDictionary<string, ApiErrorCode>(result);
                });

        /// <summary>
        /// Gets a list of all defined API error codes.
        /// </summary>
        public static IDictionary<string, ApiErrorCode> ErrorCodesById => _errorCodesLazy.Value;

        // ---- USER-DEFINED ERROR CODES --------------------------------------------------

        /// <summary>
        /// The requested resource was not found.
        /// </summary>
        [Obsolete("do not use - work in progress")]
        public static readonly ApiErrorCode ResourceNotFound = new ApiErrorCode(HttpStatusCode.NotFound, null);

        /// <summary>
        /// The authenticated user lacks the required permissions.
        /// </summary>
        [Obsolete("do not use - work in progress")]
        public static readonly ApiErrorCode PermissionDenied = new ApiErrorCode(HttpStatusCode.Forbidden, null);

        /// <summary>
        /// Account confirmation is required.
        /// </summary>
        public static readonly ApiErrorCode AccountConfirmationRequired = new ApiErrorCode(HttpStatusCode.Forbidden, "ERR_ACCOUNT_CONFIRMATION_REQUIRED");

        /// <summary>
        /// A subscription reservation for a specified app failed
        /// </summary>
        public static readonly ApiErrorCode SubscriptionUpgradeRequired = new ApiErrorCode(HttpStatusCode.Forbidden, "ERR_SUBSCRIPTION_UPGRADE_REQUIRED");

        /// <summary>
        /// The terms of use have been changed before performing the action.
        /// </summary>
        public static readonly ApiErrorCode AppTermsOfUseChanged = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_APP_TERMS_OF_USE_CHANGED");

        /// <summary>
        /// The E-Mail address is invalid.
        /// </summary>
        public static readonly ApiErrorCode RegistrationEmailInvalid = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_REGISTRATION_EMAIL_INVALID");

        /// <summary>
        /// The E-Mail address is already taken.
        /// </summary>
        public static readonly ApiErrorCode RegistrationEmailTaken = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_REGISTRATION_EMAIL_TAKEN");

        /// <summary>
        /// The password does not meet the password rules.
        /// </summary>
        public static readonly ApiErrorCode RegistrationPasswordInsecure = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_REGISTRATION_PASSWORD_INSECURE");

        /// <summary>
        /// The name is required.
        /// </summary>
        [Obsolete("Use RegistrationFirstNameRequired or RegistrationLastNameRequired instead depending on a context")]
        public static readonly ApiErrorCode RegistrationNameRequired = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_REGISTRATION_NAME_REQUIRED");

        /// <summary>
        /// The first name is required.
        /// </summary>
        public static readonly ApiErrorCode RegistrationFirstNameRequired = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_REGISTRATION_FIRST_NAME_REQUIRED");

        /// <summary>
        /// The last name is required.
        /// </summary>
        public static readonly ApiErrorCode RegistrationLastNameRequired = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_REGISTRATION_LAST_NAME_REQUIRED");

        /// <summary>
        /// The authentication token is invalid.
        /// </summary>
        public static readonly ApiErrorCode AuthTokenInvalid = new ApiErrorCode(HttpStatusCode.Unauthorized, "ERR_AUTH_TOKEN_INVALID");

        /// <summary>
        /// The authentication token from the authentication provider is invalid.
        /// </summary>
        public static readonly ApiErrorCode ExternalAuthTokenInvalid = new ApiErrorCode(HttpStatusCode.Unauthorized, "ERR_EXTERNAL_AUTH_TOKEN_INVALID");

        /// <summary>
        /// The dynamic sheet definition is invalid.
        /// </summary>
        public static readonly ApiErrorCode DynamicSheetDefinitionInvalid = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_DYNAMICSHEET_DEFINITION_INVALID");

        /// <summary>
        /// The token is invalid.
        /// </summary>
        public static readonly ApiErrorCode DynamicSheetTokenInvalid = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_DYNAMICSHEET_TOKEN_INVALID");

        /// <summary>
        /// The file is not accessible.
        /// </summary>
        public static readonly ApiErrorCode FileNotAccessible = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_FILE_NOT_ACCESSIBLE");

        /// <summary>
        /// The team only allows external identity providers.
        /// </summary>
        public static readonly ApiErrorCode RestrictNorneDexIdentityProvider = new ApiErrorCode(HttpStatusCode.Forbidden, "ERR_TEAM_RESTRICTED_NORNEDEX_IDENTITY_PROVIDER");

        /// <summary>
        /// The account is locked.
        /// </summary>
        public static readonly ApiErrorCode AccountIsLocked = new ApiErrorCode(HttpStatusCode.Forbidden, "ERR_ACCOUNT_IS_LOCKED");

        /// <summary>
        /// The app only allows team data providers to retrieve data.
        /// </summary>
        public static readonly ApiErrorCode DataRestrictByTeamProvider = new ApiErrorCode(HttpStatusCode.Forbidden, "ERR_TEAM_RESTRICTED_DATA_UPLOAD_PROVIDER");

        /// <summary>
        /// The Microsoft data provider could not download the file because it is locked.
        /// </summary>
        public static readonly ApiErrorCode MicrosoftDataProviderFileLocked = new ApiErrorCode(HttpStatusCode.Locked, "ERR_FILE_MS_LOCKED");

        /// <summary>
        /// The account cannot be deleted.
        /// </summary>
        public static readonly ApiErrorCode AccountDeletionFailed = new ApiErrorCode(HttpStatusCode.BadRequest, "ERR_ACCOUNT_DELETION_FAILED");
    }
}
