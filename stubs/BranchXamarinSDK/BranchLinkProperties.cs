// Stands in for the Branch Xamarin SDK's BranchLinkProperties: the properties of the link that
// opened a session. The app reads none of them, so it holds none.
namespace BranchXamarinSDK
{
    public class BranchLinkProperties
    {
    }
}
