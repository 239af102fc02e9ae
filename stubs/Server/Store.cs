// Stands in for the product server's database: everything the API and the identity stand-in hold,
// kept in memory and seeded at start from a folder of JSON files (the 007 DTOs) and app folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json;
using NorneDex.Shared.DTO;
using NorneDex.Shared.DTO.Authentication;
using NorneDex.Shared.DTO.Clients.Push;
using NorneDex.Shared.DTO.Notifications;
using NorneDex.Shared.DTO.Users.TermsOfUse;

namespace Server
{
    /// <summary>
    /// A user account with its password and the data the server keeps per user.
    /// </summary>
    public sealed class User : LoginResultUser
    {
        public string Password { get; set; }

        /// <summary>
        /// The error_code the password grant answers for this account (e.g. ERR_ACCOUNT_IS_LOCKED);
        /// null lets the user sign in.
        /// </summary>
        public string SignInErrorCode { get; set; }

        /// <summary>
        /// The providers whose browser sign-in signs this user in: the names asked for with acr_values "idp:NAME", and
        /// "local" for the identity server's own sign-in (no idp asked for).
        /// </summary>
        public List<string> IdentityProviders { get; set; } = new List<string>();

        public List<string> TeamIds { get; set; } = new List<string>();

        public List<ResourceReference> Favorites { get; set; } = new List<ResourceReference>();

        public List<TermsOfUseConsent> Consents { get; set; } = new List<TermsOfUseConsent>();

        public List<Notification> Notifications { get; set; } = new List<Notification>();

        /// <summary>
        /// The user as the API shows it, without the password and the per-user data.
        /// </summary>
        public LoginResultUser ToPublic() => new LoginResultUser { UserId = UserId, Email = Email, EmailIsConfirmed = EmailIsConfirmed, Name = Name, ProfilePicture = ProfilePicture, CompanyName = CompanyName, CreatedAt = CreatedAt };
    }

    /// <summary>
    /// A sharing invitation with the token that lets its link be opened.
    /// </summary>
    public sealed class Invitation
    {
        public InvitationPublic Dto { get; set; }

        public string Token { get; set; }
    }

    /// <summary>
    /// The server's data. Requests are served one at a time (see Program), so no locking here.
    /// </summary>
    public sealed class Store
    {
        public List<User> Users { get; private set; }
        public Dictionary<string, AppPublic> Apps { get; } = new Dictionary<string, AppPublic>();
        public Dictionary<string, HubPublic> Hubs { get; private set; }
        public List<TeamPublic> Teams { get; private set; }
        public List<CommentPublic> Comments { get; private set; }
        public List<AppCalculationPublic> Calculations { get; private set; }
        public Dictionary<string, List<AppSharingMember>> Sharing { get; private set; }
        public Dictionary<string, AppSharingShareLink> ShareLinks { get; } = new Dictionary<string, AppSharingShareLink>();

        /// <summary>
        /// Spreadsheet file of each app that came with one: file name, bytes and ETag.
        /// </summary>
        public Dictionary<string, (string Name, byte[] Data, string ETag)> Spreadsheets { get; } = new Dictionary<string, (string, byte[], string)>();

        /// <summary>
        /// Result file of each Dynamic Sheets query, by query id (what follows "ds:" in its app's SpreadsheetUrl).
        /// </summary>
        public Dictionary<string, (string Name, byte[] Data, string ETag)> DynamicSheets { get; } = new Dictionary<string, (string, byte[], string)>();

        public List<AppListRowLogEntry> RowLog { get; } = new List<AppListRowLogEntry>();
        public List<Invitation> Invitations { get; } = new List<Invitation>();
        public List<(string AppId, string UserId, AppDataValues Values)> Uploads { get; } = new List<(string, string, AppDataValues)>();
        public Dictionary<string, TemporaryFile> TemporaryFiles { get; } = new Dictionary<string, TemporaryFile>();
        public Dictionary<string, NotificationInstallation> Installations { get; } = new Dictionary<string, NotificationInstallation>();
        public Dictionary<string, (string UserId, DateTimeOffset Expires)> AccessTokens { get; } = new Dictionary<string, (string, DateTimeOffset)>();
        public Dictionary<string, string> RefreshTokens { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Reads users.json, hubs.json, teams.json, comments.json, calculations.json, sharing.json
        /// (each optional) and one folder per app under apps/: app.json (an AppPublic), its
        /// configuration.xml when app.json holds no Configuration, and the spreadsheet file that
        /// SpreadsheetUrl names, or for a Dynamic Sheets app ("ds:" and its query's id, or "ds-salesforce:" and the
        /// address of its query's download) the query's result, query.xlsx.
        /// </summary>
        public static Store Load(string folder)
        {
            if (!Directory.Exists(folder))
            {
                throw new DirectoryNotFoundException("Seed folder not found: " + Path.GetFullPath(folder));
            }
            var store = new Store
            {
                Users = Read<List<User>>(folder, "users.json"),
                Hubs = Read<List<HubPublic>>(folder, "hubs.json").ToDictionary(x => x.Id),
                Teams = Read<List<TeamPublic>>(folder, "teams.json"),
                Comments = Read<List<CommentPublic>>(folder, "comments.json"),
                Calculations = Read<List<AppCalculationPublic>>(folder, "calculations.json"),
                Sharing = Read<Dictionary<string, List<AppSharingMember>>>(folder, "sharing.json"),
            };
            var appsFolder = Path.Combine(folder, "apps");
            foreach (var appFolder in Directory.Exists(appsFolder) ? Directory.GetDirectories(appsFolder) : new string[0])
            {
                var app = Read<AppPublic>(appFolder, "app.json");
                var configuration = Path.Combine(appFolder, "configuration.xml");
                if (app.Configuration == null && File.Exists(configuration))
                {
                    app.Configuration = File.ReadAllText(configuration);
                }
                // A Dynamic Sheets query is named after "ds:", or for a Salesforce one by the queryId of its download address.
                var queryId = app.SpreadsheetUrl?.StartsWith("ds:") == true ? app.SpreadsheetUrl.Substring(3)
                    : app.SpreadsheetUrl?.StartsWith("ds-salesforce:") == true ? (string)QueryHelpers.ParseQuery(new Uri(app.SpreadsheetUrl.Substring(14)).Query)["queryId"] : null;
                var spreadsheet = string.IsNullOrEmpty(app.SpreadsheetUrl) ? null : Path.Combine(appFolder, queryId != null ? "query.xlsx" : app.SpreadsheetUrl);
                if (spreadsheet != null && File.Exists(spreadsheet))
                {
                    var data = File.ReadAllBytes(spreadsheet);
                    (queryId != null ? store.DynamicSheets : store.Spreadsheets)[queryId ?? app.Id] = (Path.GetFileName(spreadsheet), data, ETag(data));
                }
                store.Apps[app.Id] = app;
            }
            foreach (var resource in store.Resources())
            {
                resource.CreatedAt ??= DateTimeOffset.UtcNow;
                resource.UpdatedAt ??= resource.CreatedAt;
                resource.Version ??= RandomNumberGenerator.GetBytes(8);
            }
            return store;
        }

        /// <summary>
        /// The ETag of a file's content: the start of its hash, quoted.
        /// </summary>
        public static string ETag(byte[] data) => "\"" + Convert.ToHexString(SHA256.HashData(data), 0, 8) + "\"";

        private static T Read<T>(string folder, string name) where T : new()
        {
            var path = Path.Combine(folder, name);
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : new T();
        }

        public IEnumerable<ResourcePublic> Resources() => Apps.Values.Cast<ResourcePublic>().Concat(Hubs.Values);

        public ResourcePublic FindResource(string id) => id == null ? null : Apps.TryGetValue(id, out var app) ? app : Hubs.TryGetValue(id, out var hub) ? hub : null;

        public User FindUser(string email) => Users.FirstOrDefault(x => string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase));

        /// <summary>
        /// The user an access token belongs to, or null when the token is unknown or expired.
        /// </summary>
        public User UserFromToken(string token)
        {
            return token != null && AccessTokens.TryGetValue(token, out var entry) && entry.Expires > DateTimeOffset.UtcNow
                ? Users.FirstOrDefault(x => x.UserId == entry.UserId)
                : null;
        }

        /// <summary>
        /// Issues a new access token and refresh token for the user.
        /// </summary>
        public (string AccessToken, string RefreshToken) IssueTokens(User user, TimeSpan lifetime)
        {
            var accessToken = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            var refreshToken = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            AccessTokens[accessToken] = (user.UserId, DateTimeOffset.UtcNow + lifetime);
            RefreshTokens[refreshToken] = user.UserId;
            return (accessToken, refreshToken);
        }
    }
}
