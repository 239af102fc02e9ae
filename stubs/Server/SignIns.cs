// Stands in for the OAuth 2.0 sign-ins that an app's spreadsheet source sends the phone to, with one grant for all: the
// cloud drives' (Drives.cs), Salesforce's and the product's own Dynamic Sheets sign-in (Api.cs). Sign-in shows no page:
// the authorize address signs in the seeded user that the service picks and sends the browser back to the redirect URI
// with the code and the state, or with access_denied when no user signs in; the token address takes the code once (same
// client and redirect URI) and the refresh token any number of times, for codes and tokens issued here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.WebUtilities;
using static Server.Program;

namespace Server
{
    public sealed class SignIns
    {
        private readonly Dictionary<string, Grant> _grants = new Dictionary<string, Grant>();
        private readonly TimeSpan _tokenLifetime;

        public SignIns(TimeSpan tokenLifetime)
        {
            _tokenLifetime = tokenLifetime;
        }

        /// <summary>
        /// A code or token issued by a service, with the user, what its redemption must match and the Dynamic Sheets
        /// query it opens, if any.
        /// </summary>
        public sealed record Grant(string Kind, string Service, string UserId, string ClientId, string RedirectUri, string QueryId, DateTimeOffset Expires);

        /// <summary>
        /// The grant of an access token of one of the services that has not expired, or null.
        /// </summary>
        public Grant Access(string token, params string[] services) =>
            _grants.TryGetValue(token ?? "", out var grant) && grant.Kind == "access" && services.Contains(grant.Service) && grant.Expires >= DateTimeOffset.UtcNow ? grant : null;

        /// <summary>
        /// The seeded user whose IdentityProviders names the provider, for a service that signs in whoever uses it.
        /// </summary>
        public static Func<HttpRequest, (User User, string QueryId)> ByProvider(Store store, string provider) =>
            request => (store.Users.FirstOrDefault(x => x.IdentityProviders.Contains(provider)), null);

        /// <summary>
        /// Maps a service's authorize address, which signs in the user (and the query) that signIn picks for the
        /// request, and its token address. A service without refresh tokens gives an access token that lasts.
        /// </summary>
        public void Map(IEndpointRouteBuilder routes, string service, string authorize, string token, Func<HttpRequest, (User User, string QueryId)> signIn, bool refresh = true)
        {
            routes.MapGet(authorize, (HttpContext context) =>
            {
                var query = context.Request.Query;
                string redirectUri = query["redirect_uri"], clientId = query["client_id"];
                if (string.IsNullOrEmpty(redirectUri) || string.IsNullOrEmpty(clientId) || query["response_type"] != "code")
                {
                    return Json(new { error = "invalid_request" }, 400);
                }
                var (user, queryId) = signIn(context.Request);
                var answer = new Dictionary<string, string> { ["state"] = query["state"] };
                if (user == null)
                {
                    answer["error"] = "access_denied";
                }
                else
                {
                    answer["code"] = Issue(new Grant("code", service, user.UserId, clientId, redirectUri, queryId, DateTimeOffset.UtcNow.AddMinutes(5)));
                }
                return Results.Redirect(QueryHelpers.AddQueryString(redirectUri, answer.Where(x => x.Value != null)));
            });

            routes.MapPost(token, async (HttpContext context) =>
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
                if (!_grants.TryGetValue(value ?? "", out var grant) || grant.Kind != kind || grant.Service != service || grant.Expires < DateTimeOffset.UtcNow
                    || grant.ClientId != (string)form["client_id"] || (kind == "code" && grant.RedirectUri != (string)form["redirect_uri"]))
                {
                    return Json(new { error = "invalid_grant" }, 400);
                }
                var lifetime = refresh ? _tokenLifetime : TimeSpan.FromDays(3650);
                var response = new Dictionary<string, object>
                {
                    ["access_token"] = Issue(grant with { Kind = "access", Expires = DateTimeOffset.UtcNow + lifetime }),
                    ["token_type"] = "Bearer",
                    ["expires_in"] = (int)lifetime.TotalSeconds,
                };
                if (kind == "code")
                {
                    _grants.Remove(value);
                    if (refresh)
                    {
                        response["refresh_token"] = Issue(grant with { Kind = "refresh", Expires = DateTimeOffset.UtcNow.AddDays(90) });
                    }
                }
                return Json(response);
            });
        }

        private string Issue(Grant grant)
        {
            var value = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
            _grants[value] = grant;
            return value;
        }
    }
}
