/*
 * Builds a PrivacyPolicyUrl from a string value supplied by the caller.
 */
namespace NorneDex.Native.Application.Model
{
    public interface IPrivacyPolicyUrlFactory
    {
        PrivacyPolicyUrl Create(string value);
    }
}
