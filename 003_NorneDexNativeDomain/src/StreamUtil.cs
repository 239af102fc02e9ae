using System.IO;
using System.Threading.Tasks;

namespace NorneDex.Native.Domain
{
    public static class StreamUtil
    {
        // https://stackoverflow.com/questions/5153648/convert-from-stream-to-byte-array
        public static async Task<byte[]> GetBytesFromStreamAsync(this Stream input)
        {
            if (input == null)
            {
                throw new System.ArgumentNullException(nameof(input));
            }

            // copies the stream properly instead of just calling Read once (which might not read everything)
            // this method lets the runtime handle the heavy-lifting of copying the stream so I don't have to manually create a buffer to read all data
            using (var ms = new MemoryStream())
            {
                // Buffers the whole remainder in memory, so very large streams cost their full
                // size twice (stream buffer plus the returned array).
                await input.CopyToAsync(ms);
                return ms.ToArray();
            }
        }
    }
}
