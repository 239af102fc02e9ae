// Stands in for the sign-in services and file servers of the cloud drives an app's spreadsheet can live in, which the
// phone reaches here through its host mapping (NORNEDEX_HOSTS): the sign-in (SignIns.cs) of Google (accounts.google.com),
// of Microsoft accounts (login.live.com), of work or school accounts (login.microsoftonline.com) and of Dropbox
// (www.dropbox.com, api.dropbox.com), each signing in the seeded user whose IdentityProviders names "google",
// "microsoft" or "dropbox"; and the drive items of OneDrive (api.onedrive.com) and Microsoft Graph (graph.microsoft.com).
// The drive items are the files of a folder (drives/ in the seed folder): one folder per drive id, holding each item
// under its id.
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using static Server.Program;

namespace Server
{
    public static class Drives
    {
        public static void Map(WebApplication app, Store store, SignIns signIns, string folder)
        {
            signIns.Map(app, "google", "/o/oauth2/auth", "/o/oauth2/token", SignIns.ByProvider(store, "google"));
            signIns.Map(app, "live", "/oauth20_authorize.srf", "/oauth20_token.srf", SignIns.ByProvider(store, "microsoft"));
            signIns.Map(app, "microsoftonline", "/{tenant}/oauth2/v2.0/authorize", "/{tenant}/oauth2/v2.0/token", SignIns.ByProvider(store, "microsoft"));
            // Dropbox's access token does not expire, and the Dropbox stand-in reads the files.
            signIns.Map(app, "dropbox", "/1/oauth2/authorize", "/1/oauth2/token", SignIns.ByProvider(store, "dropbox"), refresh: false);

            // A drive item for an access token of a Microsoft sign-in: its metadata, or its content.
            IResult Item(HttpContext context, string driveId, string itemId, bool content)
            {
                if (signIns.Access(Token(context.Request), "live", "microsoftonline") == null)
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
