// Stands in for the product's API server (routes under /v1/) and its OIDC identity server (discovery
// and /connect/*), in one ASP.NET Core host on Kestrel, with the sign-ins of an app's spreadsheet source
// (SignIns.cs) and the cloud drives' files (Drives.cs). Start:
//   dotnet run --project stubs/Server -- --urls http://127.0.0.1:PORT [--seed FOLDER] [--token-lifetime SECONDS]
// (dotnet run starts it in stubs/Server, where the default seed folder "seed" lies). The app reaches it
// through its ApiUrl and LoginUrl settings, both http://127.0.0.1:PORT.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using NorneDex.Shared.DTO.Util;

namespace Server
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var seed = builder.Configuration["seed"] ?? "seed";
            var store = Store.Load(seed);
            var tokenLifetime = TimeSpan.FromSeconds(int.Parse(builder.Configuration["token-lifetime"] ?? "3600"));

            var app = builder.Build();
            // One request at a time, so the in-memory data needs no locks.
            var gate = new SemaphoreSlim(1);
            app.Use(async (context, next) =>
            {
                await gate.WaitAsync();
                try
                {
                    await next();
                }
                finally
                {
                    gate.Release();
                }
            });
            var signIns = new SignIns(tokenLifetime);
            Identity.Map(app, store, tokenLifetime);
            Api.Map(app, store, signIns, tokenLifetime);
            Drives.Map(app, store, signIns, Path.Combine(seed, "drives"));
            app.Run();
        }

        /// <summary>
        /// The address the request came to, e.g. http://127.0.0.1:5000, with no trailing slash.
        /// </summary>
        public static string BaseAddress(HttpContext context) => $"{context.Request.Scheme}://{context.Request.Host}{context.Request.PathBase}";

        /// <summary>
        /// JSON written with Newtonsoft's default settings, as the ApiClient reads it.
        /// </summary>
        public static IResult Json(object value, int status = 200) => Results.Text(JsonConvert.SerializeObject(value), "application/json", Encoding.UTF8, status);

        /// <summary>
        /// A failure answer with the ApiError body the client parses.
        /// </summary>
        public static IResult Error(int status, string title, string errorCode = null) => Json(new ApiError { Status = (HttpStatusCode)status, StatusCode = (HttpStatusCode)status, Title = title, ErrorCode = errorCode }, status);

        public static async Task<T> ReadAsync<T>(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync());
        }

        /// <summary>
        /// The token of an "Authorization: Bearer" header, else of an X-ZUMO-AUTH header.
        /// </summary>
        public static string Token(HttpRequest request)
        {
            string authorization = request.Headers.Authorization;
            if (authorization != null && authorization.StartsWith("Bearer ", StringComparison.Ordinal))
            {
                return authorization.Substring(7).Trim();
            }
            return request.Headers["X-ZUMO-AUTH"].FirstOrDefault();
        }
    }
}
