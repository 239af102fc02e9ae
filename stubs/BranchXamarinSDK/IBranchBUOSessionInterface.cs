// Stands in for the Branch Xamarin SDK's IBranchBUOSessionInterface: what the app is told when a
// session starts, with the content and link properties of the link that opened it, or fails.
namespace BranchXamarinSDK
{
    public interface IBranchBUOSessionInterface
    {
        void InitSessionComplete(BranchUniversalObject buo, BranchLinkProperties blp);

        void SessionRequestError(BranchError error);
    }
}
