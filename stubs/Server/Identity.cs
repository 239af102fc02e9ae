// Stands in for the product's OIDC identity server: discovery, the password and refresh_token grants,
// userinfo and revocation, with opaque tokens checked against the store (no signing).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using static Server.Program;

namespace Server
{
    public static class Identity
    {
        public static void Map(WebApplication app, Store store, TimeSpan tokenLifetime)
        {
            // Every endpoint sits under the authority, as IdentityModel's discovery policy checks.
            app.MapGet("/.well-known/openid-configuration", (HttpContext context) =>
            {
                var authority = BaseAddress(context);
                return Json(new Dictionary<string, object>
                {
                    ["issuer"] = authority,
                    ["authorization_endpoint"] = authority + "/connect/authorize",
                    ["token_endpoint"] = authority + "/connect/token",
                    ["userinfo_endpoint"] = authority + "/connect/userinfo",
                    ["revocation_endpoint"] = authority + "/connect/revocation",
                    ["jwks_uri"] = authority + "/.well-known/openid-configuration/jwks",
                    ["scopes_supported"] = new[] { "openid", "api", "email", "profile", "offline_access" },
                    ["grant_types_supported"] = new[] { "password", "refresh_token" },
                    ["response_types_supported"] = new[] { "code id_token" },
                    ["subject_types_supported"] = new[] { "public" },
                    ["id_token_signing_alg_values_supported"] = new[] { "RS256" },
                    ["token_endpoint_auth_methods_supported"] = new[] { "client_secret_post", "client_secret_basic" },
                });
            });

            // No id_token is ever issued, so the key set is empty.
            app.MapGet("/.well-known/openid-configuration/jwks", () => Json(new { keys = new object[0] }));

            app.MapPost("/connect/token", async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                User user;
                switch ((string)form["grant_type"])
                {
                    case "password":
                        user = store.FindUser(form["username"]);
                        if (user == null || user.Password != (string)form["password"])
                        {
                            return Json(new { error = "invalid_grant", error_description = "invalid_username_or_password" }, 400);
                        }
                        if (user.SignInErrorCode != null)
                        {
                            return Json(new { error = "invalid_grant", error_description = user.SignInErrorCode, error_code = user.SignInErrorCode }, 400);
                        }
                        break;
                    case "refresh_token":
                        // A refresh token is used once: it is replaced by the new one.
                        if (!store.RefreshTokens.Remove((string)form["refresh_token"] ?? "", out var userId) || (user = store.Users.FirstOrDefault(x => x.UserId == userId)) == null)
                        {
                            return Json(new { error = "invalid_grant" }, 400);
                        }
                        break;
                    default:
                        return Json(new { error = "unsupported_grant_type" }, 400);
                }
                var (accessToken, refreshToken) = store.IssueTokens(user, tokenLifetime);
                return Json(new
                {
                    access_token = accessToken,
                    token_type = "Bearer",
                    expires_in = (int)tokenLifetime.TotalSeconds,
                    refresh_token = refreshToken,
                    scope = "openid api email profile offline_access",
                });
            });

            app.MapMethods("/connect/userinfo", new[] { "GET", "POST" }, (HttpContext context) =>
            {
                var user = store.UserFromToken(Token(context.Request));
                if (user == null)
                {
                    context.Response.Headers.WWWAuthenticate = "Bearer error=\"invalid_token\"";
                    return Results.StatusCode(401);
                }
                var claims = new Dictionary<string, string> { ["sub"] = user.UserId, ["email"] = user.Email, ["name"] = user.Name };
                if (user.ProfilePicture != null)
                {
                    claims["picture"] = user.ProfilePicture;
                }
                return Json(claims);
            });

            app.MapPost("/connect/revocation", async (HttpContext context) =>
            {
                var token = (string)(await context.Request.ReadFormAsync())["token"] ?? "";
                store.RefreshTokens.Remove(token);
                store.AccessTokens.Remove(token);
                return Results.Ok();
            });
        }
    }
}
