/*
 * Checks that ApiClient turns route calls into the right HTTP method, path, query and body, and
 * turns error answers into exceptions. RecordingHandler sits under the HttpClient, records every
 * request and answers with a status and body that each test can set. A test sets these fields
 * before making calls.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Client;
using NorneDex.Shared.DTO.GlobalSearch;
using Xunit;

namespace NorneDex.Tests.DTO
{
    public class ApiClientTests
    {
        /// <summary>Plays the server: records each request and answers with the given status and body.</summary>
        private sealed class RecordingHandler : HttpMessageHandler
        {
            /// <summary>
            /// Each entry holds the method, path with query, and body text, or null when the
            /// request had no content.
            /// </summary>
            public readonly List<(HttpMethod Method, string PathAndQuery, string Body)> Requests = new();
            /// <summary>
            /// Defaults to an OK answer with an empty JSON object, which is enough for the route
            /// test.
            /// </summary>
            public HttpStatusCode Status = HttpStatusCode.OK;
            public string Answer = "{}";

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // The body is read before the request is recorded, so the text is kept for
                // comparison.
                var body = request.Content == null ? null : await request.Content.ReadAsStringAsync();
                Requests.Add((request.Method, request.RequestUri.PathAndQuery, body));
                return new HttpResponseMessage(Status) { Content = new StringContent(Answer, Encoding.UTF8, "application/json") };
            }
        }

        private static (ApiClient, RecordingHandler) Create()
        {
            var handler = new RecordingHandler();
            // The trailing slash on /v1/ makes relative routes resolve beneath it; without it the
            // v1 segment would be replaced.
            return (new ApiClient(new HttpClient(handler) { BaseAddress = new Uri("http://api.test/v1/") }), handler);
        }

        [Fact]
        public async Task Routes_BuildMethodPathQueryAndBody()
        {
            var (client, handler) = Create();

            await client.Invitations.GetAsync("inv1", "tok en");
            await client.User.SendPasswordResetAsync("a@b.c");
            await client.Search.SearchAsync("price list", SearchFilter.DefaultRegion);

            // The space in the token is escaped as %20 in the query.
            Assert.Equal((HttpMethod.Get, "/v1/tables/InvitationPublic/inv1?token=tok%20en", (string)null), handler.Requests[0]);
            // The POST sends the email only in the query, with @ escaped as %40, and has no body.
            Assert.Equal((HttpMethod.Post, "/v1/api/Password/SendResetNotification?email=a%40b.c", (string)null), handler.Requests[1]);
            // The enum filter is written by its name.
            Assert.Equal((HttpMethod.Get, "/v1/api/Search?query=price%20list&filter=DefaultRegion", (string)null), handler.Requests[2]);
        }

        [Fact]
        public async Task ErrorAnswer_BecomesApiExceptionWithServerError()
        {
            var (client, handler) = Create();
            handler.Status = HttpStatusCode.Conflict;
            // A problem body whose Status, Title and ErrorCode the client must parse.
            handler.Answer = "{\"Status\":409,\"Title\":\"Taken\",\"ErrorCode\":\"ERR_X\"}";

            var exception = await Assert.ThrowsAsync<ApiException>(() => client.Invitations.GetAsync("inv1"));

            // The parsed error is exposed on the exception, and its Title is included in the
            // message.
            Assert.Equal(HttpStatusCode.Conflict, exception.Error.Status);
            Assert.Equal("ERR_X", exception.Error.ErrorCode);
            Assert.Contains("Taken", exception.Message);
        }
    }
}
