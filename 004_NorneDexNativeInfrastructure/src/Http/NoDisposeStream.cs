using System.IO;
using NorneDex.Shared.DTO.Client;

namespace NorneDex.Native.Infrastructure.Http
{
    /// <summary>
    /// Class NoDisposeStream.
    /// Implements the <see cref="ProxyStream" />
    /// </summary>
    /// <seealso cref="ProxyStream" />
    internal class NoDisposeStream : ProxyStream
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoDisposeStream" /> class.
        /// </summary>
        /// <param name="inner">The inner.</param>
        public NoDisposeStream(Stream inner)
            : base(inner)
        {
        }

        /// <summary>
        /// Does not dispose the inner stream.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
        }
    }
}
