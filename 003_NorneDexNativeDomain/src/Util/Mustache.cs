namespace NorneDex.Shared.Util
{
    /// <summary>
    /// One {{token}} of a <see cref="MustacheTemplate"/>; <see cref="Replacement"/> is what the template puts in its place.
    /// </summary>
    public class Mustache
    {
        public string Token { get; }

        public string Replacement { get; set; }

        public Mustache(string token)
        {
            Token = token;
        }
    }
}
