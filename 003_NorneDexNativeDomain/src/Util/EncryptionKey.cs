using System;
using System.Linq;
using System.Security.Cryptography;

namespace NorneDex.Shared.Util
{
    /// <summary>
    /// A random encryption key, kept as text in hexadecimal digits.
    /// </summary>
    public sealed class EncryptionKey
    {
        private readonly byte[] _key;

        private EncryptionKey(byte[] key)
        {
            _key = key;
        }

        public byte[] AsByteArray => (byte[])_key.Clone();

        public string AsString => Convert.ToHexString(_key).ToLowerInvariant();

        public bool IsEmpty => _key.All(x => x == 0);

        public int Length => _key.Length;

        /// <summary>
        /// Creates a new key of cryptographically random bytes.
        /// </summary>
        public static EncryptionKey Create(EncryptionKeyLength length)
        {
            return new EncryptionKey(RandomNumberGenerator.GetBytes(length.Bytes));
        }

        /// <summary>
        /// Reads back a key kept with <see cref="AsString"/>.
        /// </summary>
        /// <exception cref="FormatException">The text is no key of the given length.</exception>
        public static EncryptionKey Restore(string key, EncryptionKeyLength length)
        {
            var bytes = Convert.FromHexString(key ?? throw new ArgumentNullException(nameof(key)));
            if (bytes.Length != length.Bytes)
            {
                throw new FormatException($"The key has {bytes.Length} bytes, not {length.Bytes}.");
            }

            return new EncryptionKey(bytes);
        }
    }
}
