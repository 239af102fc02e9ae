// Stands in for Google.Apis.Drive.v2.Data.File: a file's metadata.
namespace Google.Apis.Drive.v2.Data
{
    public class File
    {
        internal File(string eTag, string mimeType)
        {
            ETag = eTag;
            MimeType = mimeType;
        }

        public string ETag { get; }

        public string MimeType { get; }
    }
}
