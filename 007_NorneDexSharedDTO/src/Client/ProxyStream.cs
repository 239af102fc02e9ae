/*
 * A Stream wrapper that forwards each capability check, the position, length, read, write, flush,
 * seek and length change to the wrapped stream. It adds no buffering and keeps no state of its
 * own.
 */
using System;
using System.IO;

namespace NorneDex.Shared.DTO.Client
{
    public class ProxyStream : Stream
    {
        private readonly Stream _inner;

        public override bool CanRead => _inner.CanRead;
        public override bool CanSeek => _inner.CanSeek;
        public override bool CanWrite => _inner.CanWrite;
        public override long Length => _inner.Length;
        public override long Position
        {
            get { return _inner.Position; }
            set { _inner.Position = value; }
        }

        public ProxyStream(Stream inner)
        {
            // Null is rejected here because every member uses _inner without checking it.
            _inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }
        public override int Read(byte[] buffer, int offset, int count)
        {
            return _inner.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            _inner.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            _inner.Flush();
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            return _inner.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            _inner.SetLength(value);
        }

        /// <summary>
        /// Disposing the proxy also disposes the wrapped stream, so the caller hands over ownership
        /// of it. Only the disposing path touches the wrapped stream.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                _inner.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
