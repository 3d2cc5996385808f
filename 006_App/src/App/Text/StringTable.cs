using System.Runtime.InteropServices;
using System.Text;

namespace App.Text
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        internal static byte[] EncodedData;
        internal static string[] CachedStrings;

        private static string Decode(int index, int offset, int length)
        {
            var value = Encoding.UTF8.GetString(EncodedData, offset, length);
            // Concurrent first calls may each decode and store an equal string.
            CachedStrings[index] = value;
            return value;
        }

        /// <summary>
        /// Offsets and lengths run back to back (7+5+8+6+4+1 = 31 bytes) and must match the array
        /// length.
        /// </summary>
        public static string FirstString() => CachedStrings[0] ?? Decode(0, 0, 7);
        public static string SecondString() => CachedStrings[1] ?? Decode(1, 7, 5);
        public static string ThirdString() => CachedStrings[2] ?? Decode(2, 12, 8);
        public static string FourthString() => CachedStrings[3] ?? Decode(3, 20, 6);
        public static string FifthString() => CachedStrings[4] ?? Decode(4, 26, 4);
        public static string SixthString() => CachedStrings[5] ?? Decode(5, 30, 1);

        static StringTable()
        {
            CachedStrings = new string[6];
            EncodedData = new byte[]
            {
                209, 155, 213, 213, 213, 158, 209, 242, 231, 228, 201, 227, 249, 229, 224, 234, 
                238, 142, 136, 137, 225, 248, 249, 238, 231, 231, 239, 227, 245, 249, 235 
            };
            // Each byte is XORed with its own index and 170, in place. The static constructor
            // finishes before any accessor reads the array, so this runs exactly once.
            for (var i = 0; i < EncodedData.Length; i++)
                EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 170);
        }
    }
}
