using NorneDex.Native.Domain.DataProviders;
using NorneDex.Native.Domain.Http;
using NorneDex.Shared.DTO.Client.Apps;
using NorneDex.Shared.DTO.ListData;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain.List
{
	/// <summary>
	/// Supplies only the post call for the base command; the list id, request and headers pass
	/// through unchanged.
	/// </summary>
	public class ListRowPostApiCommand : ListRowEditApiCommand<ListDataPostRowRequest>
	{
		public ListRowPostApiCommand(IApiClientFactory httpClientFactory, IDataProviderFactory dataProviderFactory, IProfileManager profileManager)
			: base(httpClientFactory, dataProviderFactory, profileManager)
		{
		}

		protected override Task ExecuteInternalAsync(ListsRoute listsRoute, string listId, ListDataPostRowRequest request, Dictionary<string, string> headers)
		{
			// Returned unawaited, so the caller observes completion or failure.
			return listsRoute.PostRowAsync(listId, request, headers);
		}
	}
}
