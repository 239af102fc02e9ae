// Stands in for the sign-in services and file servers of the cloud drives an app's spreadsheet can live in, which the
// phone reaches here through its host mapping (NORNEDEX_HOSTS): the OAuth 2.0 sign-in of Google (accounts.google.com),
// of Microsoft accounts (login.live.com) and of work or school accounts (login.microsoftonline.com), and the drive items
// of OneDrive (api.onedrive.com) and Microsoft Graph (graph.microsoft.com). Sign-in shows no page: the seeded user whose
// IdentityProviders names "google" or "microsoft" is signed in at once; the token endpoints take the authorization code
// once and the refresh token any number of times, for codes and tokens issued here. The drive items are the files of a
// folder (drives/ in the seed folder): one folder per drive id, holding each item under its id.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using static Server.Program;

namespace Server
{
    public static class Drives
    {
        /// <summary>
        /// A code or token issued by a sign-in service, with the user and what its redemption must match.
        /// </summary>
        private sealed record Grant(string Kind, string Service, string UserId, string ClientId, string RedirectUri, DateTimeOffset Expires);

        public static void Map(WebApplication app, Store store, string folder, TimeSpan tokenLifetime)
        {
            var grants = new Dictionary<string, Grant>();

            string Issue(string kind, Grant grant, TimeSpan lifetime)
            {
                var value = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
                grants[value] = grant with { Kind = kind, Expires = DateTimeOffset.UtcNow + lifetime };
                return value;
            }

            // Each service: the provider its seeded user names, its authorize address and its token address.
            foreach (var (service, provider, authorize, token) in new[]
            {
                ("google", "google", "/o/oauth2/auth", "/o/oauth2/token"),
                ("live", "microsoft", "/oauth20_authorize.srf", "/oauth20_token.srf"),
                ("microsoftonline", "microsoft", "/{tenant}/oauth2/v2.0/authorize", "/{tenant}/oauth2/v2.0/token"),
            })
            {
                // The browser is sent back to the redirect URI with the code and the state, or with access_denied when
                // no seeded user signs in with the provider.
                app.MapGet(authorize, (HttpContext context) =>
                {
                    var query = context.Request.Query;
                    string redirectUri = query["redirect_uri"], clientId = query["client_id"];
                    if (string.IsNullOrEmpty(redirectUri) || string.IsNullOrEmpty(clientId) || query["response_type"] != "code")
                    {
                        return Json(new { error = "invalid_request" }, 400);
                    }
                    var user = store.Users.FirstOrDefault(x => x.IdentityProviders.Contains(provider));
                    var answer = new Dictionary<string, string> { ["state"] = query["state"] };
                    if (user == null)
                    {
                        answer["error"] = "access_denied";
                    }
                    else
                    {
                        answer["code"] = Issue("code", new Grant(null, service, user.UserId, clientId, redirectUri, default), TimeSpan.FromMinutes(5));
                    }
                    return Results.Redirect(QueryHelpers.AddQueryString(redirectUri, answer.Where(x => x.Value != null)));
                });

                app.MapPost(token, async (HttpContext context) =>
                {
                    var form = await context.Request.ReadFormAsync();
                    var (kind, value) = (string)form["grant_type"] switch
                    {
                        "authorization_code" => ("code", (string)form["code"]),
                        "refresh_token" => ("refresh", (string)form["refresh_token"]),
                        _ => (null, null),
                    };
                    if (kind == null)
                    {
                        return Json(new { error = "unsupported_grant_type" }, 400);
                    }
                    if (!grants.TryGetValue(value ?? "", out var grant) || grant.Kind != kind || grant.Service != service || grant.Expires < DateTimeOffset.UtcNow
                        || grant.ClientId != (string)form["client_id"] || (kind == "code" && grant.RedirectUri != (string)form["redirect_uri"]))
                    {
                        return Json(new { error = "invalid_grant" }, 400);
                    }
                    var response = new Dictionary<string, object>
                    {
                        ["access_token"] = Issue("access", grant, tokenLifetime),
                        ["token_type"] = "Bearer",
                        ["expires_in"] = (int)tokenLifetime.TotalSeconds,
                    };
                    if (kind == "code")
                    {
                        grants.Remove(value);
                        response["refresh_token"] = Issue("refresh", grant, TimeSpan.FromDays(90));
                    }
                    return Json(response);
                });
            }

            // A drive item for an access token of a Microsoft sign-in: its metadata, or its content.
            IResult Item(HttpContext context, string driveId, string itemId, bool content)
            {
                if (!grants.TryGetValue(Token(context.Request) ?? "", out var grant) || grant.Kind != "access" || grant.Service == "google" || grant.Expires < DateTimeOffset.UtcNow)
                {
                    context.Response.Headers.WWWAuthenticate = "Bearer";
                    return Json(new { error = new { code = "InvalidAuthenticationToken", message = "Access token is empty or invalid." } }, 401);
                }
                var path = Path.Combine(folder, driveId, itemId);
                if (!File.Exists(path))
                {
                    return Json(new { error = new { code = "itemNotFound", message = "The resource could not be found." } }, 404);
                }
                var data = File.ReadAllBytes(path);
                if (!content)
                {
                    return Json(new { id = itemId, name = itemId, size = data.Length, eTag = Store.ETag(data), parentReference = new { driveId } });
                }
                context.Response.Headers.ETag = Store.ETag(data);
                return Results.Bytes(data, "application/octet-stream");
            }

            app.MapGet("/v1.0/drives/{driveId}/items/{itemId}", (HttpContext context, string driveId, string itemId) => Item(context, driveId, itemId, false));
            app.MapGet("/v1.0/drives/{driveId}/items/{itemId}/content", (HttpContext context, string driveId, string itemId) => Item(context, driveId, itemId, true));
        }
    }
}
