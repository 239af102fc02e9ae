// Stands in for the Branch Xamarin SDK's BranchError: why a session failed. The app reads nothing
// of it, and no session fails here, so it holds nothing.
namespace BranchXamarinSDK
{
    public class BranchError
    {
    }
}
