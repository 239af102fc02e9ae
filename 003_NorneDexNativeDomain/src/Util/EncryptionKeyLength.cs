using System;

namespace NorneDex.Shared.Util
{
    /// <summary>
    /// The length of an encryption key in bytes.
    /// </summary>
    public readonly struct EncryptionKeyLength
    {
        public ushort Bytes { get; }

        public EncryptionKeyLength(ushort bytes)
        {
            if (bytes == 0)
            {
                throw new ArgumentOutOfRangeException(nameof(bytes));
            }

            Bytes = bytes;
        }
    }
}
