// Stands in for the product's OIDC identity server: discovery, browser sign-in (authorize, with no page: the seeded user
// that names the provider asked for is signed in at once), the authorization_code (with PKCE), password and
// refresh_token grants, userinfo and revocation. Access and refresh tokens are opaque, checked against the store; id
// tokens are signed with a key made at start, which the key set publishes.
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.IdentityModel.Tokens;
using static Server.Program;

namespace Server
{
    public static class Identity
    {
        private const string DefaultScope = "openid api email profile offline_access";

        /// <summary>
        /// A code the authorize endpoint handed out, with what its redemption must match.
        /// </summary>
        private sealed record AuthorizationCode(User User, string ClientId, string RedirectUri, string CodeChallenge, string CodeChallengeMethod, string Scope, string Nonce, DateTimeOffset Expires);

        public static void Map(WebApplication app, Store store, TimeSpan tokenLifetime)
        {
            var signingKey = new RsaSecurityKey(RSA.Create(2048)) { KeyId = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)) };
            var codes = new Dictionary<string, AuthorizationCode>();

            // An id token for the user, signed with the key; c_hash binds a front-channel one to its code.
            string IdToken(HttpContext context, User user, string clientId, string nonce, string code = null)
            {
                var claims = new List<Claim> { new Claim("sub", user.UserId), new Claim("email", user.Email), new Claim("name", user.Name ?? user.Email) };
                if (nonce != null)
                {
                    claims.Add(new Claim("nonce", nonce));
                }
                if (code != null)
                {
                    claims.Add(new Claim("c_hash", Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(code)).Take(16).ToArray())));
                }
                return new JwtSecurityTokenHandler().CreateEncodedJwt(new SecurityTokenDescriptor
                {
                    Issuer = BaseAddress(context),
                    Audience = clientId,
                    Subject = new ClaimsIdentity(claims),
                    Expires = DateTime.UtcNow + tokenLifetime,
                    SigningCredentials = new SigningCredentials(signingKey, SecurityAlgorithms.RsaSha256),
                });
            }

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
                    ["grant_types_supported"] = new[] { "authorization_code", "password", "refresh_token" },
                    ["response_types_supported"] = new[] { "code", "code id_token" },
                    ["subject_types_supported"] = new[] { "public" },
                    ["id_token_signing_alg_values_supported"] = new[] { "RS256" },
                    ["token_endpoint_auth_methods_supported"] = new[] { "client_secret_post", "client_secret_basic" },
                });
            });

            // The public half of the key that signs the id tokens.
            var publicKey = signingKey.Rsa.ExportParameters(false);
            app.MapGet("/.well-known/openid-configuration/jwks", () => Json(new
            {
                keys = new[] { new { kty = "RSA", use = "sig", alg = "RS256", kid = signingKey.KeyId, n = Base64UrlEncoder.Encode(publicKey.Modulus), e = Base64UrlEncoder.Encode(publicKey.Exponent) } },
            }));

            // Browser sign-in with no page: the seeded user that names the provider asked for in acr_values ("idp:NAME";
            // none is "local") is signed in at once, and the browser is sent to the redirect URI with the state and the
            // code, and the id token if the response type asks for it (in the fragment, unless response_mode says query).
            // With no such user, a page says so, where the browser stays until the user closes it.
            app.MapGet("/connect/authorize", (HttpContext context) =>
            {
                var query = context.Request.Query;
                string redirectUri = query["redirect_uri"], clientId = query["client_id"];
                if (string.IsNullOrEmpty(redirectUri) || string.IsNullOrEmpty(clientId))
                {
                    return Json(new { error = "invalid_request" }, 400);
                }
                var responseTypes = ((string)query["response_type"] ?? "").Split(' ');
                var provider = ((string)query["acr_values"] ?? "").Split(' ').Where(x => x.StartsWith("idp:", StringComparison.Ordinal)).Select(x => x.Substring(4)).FirstOrDefault() ?? "local";
                var user = store.Users.FirstOrDefault(x => x.IdentityProviders.Contains(provider));
                if (user == null)
                {
                    return Results.Text("No seeded user signs in with " + provider + ".");
                }
                var code = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
                codes[code] = new AuthorizationCode(user, clientId, redirectUri, query["code_challenge"], query["code_challenge_method"], (string)query["scope"] ?? DefaultScope, query["nonce"], DateTimeOffset.UtcNow.AddMinutes(5));
                var response = new Dictionary<string, string> { ["code"] = code, ["state"] = query["state"] };
                if (responseTypes.Contains("id_token"))
                {
                    response["id_token"] = IdToken(context, user, clientId, query["nonce"], code);
                }
                var inFragment = ((string)query["response_mode"] ?? (responseTypes.Length > 1 ? "fragment" : "query")) == "fragment";
                var separator = inFragment ? "#" : redirectUri.Contains('?') ? "&" : "?";
                return Results.Redirect(redirectUri + separator + string.Join("&", response.Where(x => x.Value != null).Select(x => x.Key + "=" + Uri.EscapeDataString(x.Value))));
            });

            app.MapPost("/connect/token", async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                User user;
                string scope = form["scope"], idToken = null;
                switch ((string)form["grant_type"])
                {
                    case "authorization_code":
                        // A code is used once, by the client it was given to, with the same redirect URI and the verifier
                        // of its challenge (S256 or plain).
                        if (!codes.Remove((string)form["code"] ?? "", out var granted) || granted.Expires < DateTimeOffset.UtcNow || granted.RedirectUri != (string)form["redirect_uri"]
                            || (form.ContainsKey("client_id") && granted.ClientId != (string)form["client_id"]) || !VerifierMatches(form["code_verifier"], granted.CodeChallenge, granted.CodeChallengeMethod))
                        {
                            return Json(new { error = "invalid_grant" }, 400);
                        }
                        user = granted.User;
                        scope ??= granted.Scope;
                        if (granted.Scope.Split(' ').Contains("openid"))
                        {
                            idToken = IdToken(context, user, granted.ClientId, granted.Nonce);
                        }
                        break;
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
                var response = new Dictionary<string, object>
                {
                    ["access_token"] = accessToken,
                    ["token_type"] = "Bearer",
                    ["expires_in"] = (int)tokenLifetime.TotalSeconds,
                    ["refresh_token"] = refreshToken,
                    ["scope"] = scope ?? DefaultScope,
                };
                if (idToken != null)
                {
                    response["id_token"] = idToken;
                }
                return Json(response);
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

        /// <summary>
        /// Whether the PKCE verifier answers the challenge; a code asked for without a challenge needs no verifier.
        /// </summary>
        private static bool VerifierMatches(string verifier, string challenge, string method)
        {
            if (challenge == null)
            {
                return true;
            }
            return verifier != null && challenge == (method == "S256" ? Base64UrlEncoder.Encode(SHA256.HashData(Encoding.ASCII.GetBytes(verifier))) : verifier);
        }
    }
}
