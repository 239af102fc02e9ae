using NorneDex.Shared.DTO;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using NorneDex.Shared.DTO.Authentication;

namespace NorneDex.Shared.DTO.Client.Users
{
    /// <summary>
    /// Entry point for user account calls; it also exposes the terms-of-use and favorites
    /// sub-routes, which share the same client.
    /// </summary>
    public class UserRoute : Route
    {
        public UserTouRoute TermsOfUse { get; }

        public FavoritesRoute Favorites { get; }

        public UserRoute(ApiClient client) : base(client)
        {
            TermsOfUse = new UserTouRoute(Client);
            Favorites = new FavoritesRoute(Client);
        }

        /// <summary>
        ///     Creates a new user.
        /// </summary>
        /// <param name="request">The sign-up request.</param>
        /// <param name="queryParameters">The query parameters.</param>
        /// <returns>The sign-up response.</returns>
        /// <exception cref="ArgumentNullException">The request is null</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public Task<SignupResponse?> SignupAsync(
            SignupRequest request,
            Dictionary<string, string>? queryParameters = null
        )
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            return Client.InvokeAsync<SignupResponse>(
                "user/signup",
                HttpMethod.Post,
                request,
                queryParameters
            );
        }

            /// <summary>
            ///     Authenticates the specified user against Zumo backend.
            /// </summary>
            /// <param name="email">The email.</param>
            /// <param name="password">The password.</param>
            /// <exception cref="ArgumentNullException">
            ///     email
            ///     or
            ///     password
            /// </exception>
            public Task<LoginResult?> ZumoLoginAsync(
                string email,
                string password
            )
            {
                // Both credentials are required, but empty strings are passed through to the
                // server unchanged.
                if (email == null)
                {
                    throw new ArgumentNullException(nameof(email));
                }

                if (password == null)
                {
                    throw new ArgumentNullException(nameof(password));
                }

                return Client.InvokeAsync<LoginResult>
                (
                    "Authentication",
                        HttpMethod.Post,
                        new LoginRequest()
                        {
                            Email = email,
                            Password = password
                        }
                    );
                }

                /// <summary>
                /// Posts to "Registration", unlike SignupAsync, which uses "user/signup"; the two
                /// calls also return different result types.
                /// </summary>
                public Task<LoginResult> ZumoSignupAsync(SignupRequest request)
                {
                    if (request == null)
                        throw new ArgumentNullException(nameof(request));

                    return Client.InvokeAsync<LoginResult>
                    (
                        "Registration",
                        HttpMethod.Post,
                        request
                    );
                }
                /// <summary>
                ///     Resend email confirmation message.
                /// </summary>
                /// <returns>The confirmation result.</returns>
                /// <exception cref="ApiException">Thrown when the request fails.</exception>
                public Task SendEmailConfirmationAsync()
                {
                    return Client.InvokeAsync
                    (
                        "Registration/ResendEmailConfirmationNotification",
                        HttpMethod.Post
                    );
                }

                /// <summary>
                ///     Confirms the email confirmation message.
                /// </summary>
                /// <param name="token">The object containing email confirmation token.</param>
                /// <returns>The confirmation result.</returns>
                /// <exception cref="ApiException">Thrown when the request fails.</exception>
                public Task<LoginResult> ConfirmEmailAsync(string token = null)
                {
                    // An empty JSON object is sent when no token is given, so the server has to
                    // identify the confirmation some other way.
                    var body = new Dictionary<string, string>();
                    if(token != null)
                    {
                      body["token"]=token;
                    }
                    return Client.InvokeAsync<LoginResult>
                    (
                        "Registration/ConfirmEmail",
                        HttpMethod.Post,
                        body
                    );
                }

                /// <summary>
                ///     Sends a password reset notification.
                /// </summary>
                /// <param name="email">The user email.</param>
                /// <returns>The password reset result.</returns>
                /// <exception cref="ArgumentNullException">The email is null.</exception>
                /// <exception cref="ApiException">Thrown when the request fails.</exception>
                public Task SendPasswordResetAsync(string email)
                {
                    if (email == null)
                    {
                        throw new ArgumentNullException(nameof(email));
                    }

                    return Client.InvokeAsync
                    (
                        "Password/SendResetNotification",
                        HttpMethod.Post,
                        new Dictionary<string, string>()
                        {
                            ["email"]=email
                        }
                    );
                }

                /// <summary>
                /// Delete an account for current user
                /// </summary>
        public Task DeleteAccountAsync(
            Guid userId
        )
        {
            // The user id goes straight into the path; a Guid needs no escaping.
            return Client.InvokeAsync(
                $"users/{userId}",
                HttpMethod.Delete
            );
        }

    }
}
