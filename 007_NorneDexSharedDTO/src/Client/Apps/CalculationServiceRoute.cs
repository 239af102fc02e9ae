using NorneDex.Shared.DTO.Apps.CalculationService;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.Apps
{
    /// <summary>
    ///     Represents a client for the calculation service API.
    /// </summary>
    public class CalculationServiceRoute : Route
    {
        /// <summary>
        ///     Creates a new <see cref="CalculationServiceRoute" /> instance.
        /// </summary>
        /// <param name="client">The API client.</param>
        public CalculationServiceRoute(ApiClient client) : base(client)
        {
        }

        /// <summary>
        ///     Calculates the specified cell.
        /// </summary>
        /// <param name="request">The calculation request.</param>
        /// <returns>The response.</returns>
        /// <exception cref="ArgumentNullException">The request is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public async Task<CalculationServiceCellsResponse?> CalculateCellsAsync
        (
            CalculationServiceCellsRequest request
        )
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Awaiting here adds a state machine but does not change behavior; the null check
            // still throws synchronously when the method is called, because it runs before the
            // first await.
            return await Client.InvokeAsync<CalculationServiceCellsResponse>
            (
                "calculationService/calculateCells",
                HttpMethod.Post,
                request
            );
        }

        /// <summary>
        ///     Calculates the specified lists.
        /// </summary>
        /// <param name="request">The calculation request.</param>
        /// <returns>The response.</returns>
        /// <exception cref="ArgumentNullException">The request is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public async Task<CalculationServiceListResponse?> CalculateListsAsync
        (
            CalculationServiceListRequest request
        )
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Same pattern as cell calculation, against the calculateLists endpoint.
            return await Client.InvokeAsync<CalculationServiceListResponse>
            (
                "calculationService/calculateLists",
                HttpMethod.Post,
                request
            );
        }

        /// <summary>
        ///     Calculates the specified range of items from a list.
        /// </summary>
        /// <param name="request">The calculation request.</param>
        /// <returns>The response.</returns>
        /// <exception cref="ArgumentNullException">The request is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public async Task<CalculationServiceListRangeResponse?> CalculateListRangeAsync
        (
            CalculationServiceListRangeRequest request
        )
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // Only the range of list items given in the request is calculated; the request is sent
            // unchanged.
            return await Client.InvokeAsync<CalculationServiceListRangeResponse>
            (
                "calculationService/calculateListRange",
                HttpMethod.Post,
                request
            );
        }

        /// <summary>
        ///     Prints the specified document.
        /// </summary>
        /// <param name="request">The print request.</param>
        /// <returns>The document and associated metadata.</returns>
        /// <exception cref="ArgumentNullException">The request is null.</exception>
        /// <exception cref="ApiException">Thrown when the request fails.</exception>
        public async Task<CalculationServicePrintResponse?> PrintAsync
        (
            CalculationServicePrintRequest request
        )
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            // The print result comes back as a deserialized response object, not as a download
            // stream.
            return await Client.InvokeAsync<CalculationServicePrintResponse>
            (
                "calculationService/print",
                HttpMethod.Post,
                request
            );
        }
    }
}
