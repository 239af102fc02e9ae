using System;

namespace NorneDex.Shared.Util
{
    /// <summary>
    /// Writes bytes as hexadecimal text, two digits per byte.
    /// </summary>
    public static class HexConvert
    {
        /// <summary>
        /// For example, {0x0A, 0xFF} gives "0AFF".
        /// </summary>
        public static string ToHexString(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));

            return Convert.ToHexString(data);
        }
    }
}
