/*
 * Holds five short strings as an encoded byte array, decoded on first use and then cached. The
 * static constructor allocates the cache and transforms the bytes in place. Each getter returns
 * its cached string or decodes a fixed UTF-8 slice into its cache slot.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
    #region StringTable
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        // Fields
        internal static byte[] EncodedBytes;
        internal static string[] CachedStrings;
        // Methods

        private static string Decode(int index, int offset, int count)
        {
            string str = Encoding.UTF8.GetString(EncodedBytes, offset, count);
            CachedStrings[index] = str;
            return str;
        }

        /// <summary>
        /// Each getter owns one cache index and one fixed offset/count slice of EncodedBytes.
        /// </summary>
        public static string GetSeparator1() => CachedStrings[0x00] ?? Decode(0x00, 0x00, 0x02);

        public static string GetSeparator2() => CachedStrings[0x01] ?? Decode(0x01, 0x02, 0x01);

        public static string GetSeparator3() => CachedStrings[0x02] ?? Decode(0x02, 0x03, 0x01);

        public static string GetPrefix() => CachedStrings[0x03] ?? Decode(0x03, 0x04, 0x01);

        public static string GetReplacement() => CachedStrings[0x04] ?? Decode(0x04, 0x05, 0x00);

        static StringTable()
        {
            CachedStrings = new string[0x05];
            EncodedBytes = new byte[] { 0xA7, 0xA1, 0xA5, 0xA3, 0x8D };
            for (int ctr = 0; ctr < EncodedBytes.Length; ctr++)
                EncodedBytes[ctr] = (byte)(EncodedBytes[ctr] ^ ctr ^ 0xAA);
        }
    }
    #endregion
}
