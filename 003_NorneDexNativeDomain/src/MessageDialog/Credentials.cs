/*
 * Immutable username and password pair, set once through the constructor with no validation.
 */
namespace NorneDex.Native.Domain.MessageDialog
{
    public class Credentials
    {
        public string Username { get; }

        public string Password { get; }

        public Credentials(string username, string password)
        {
            Username = username;
            Password = password;
        }
    }
}
