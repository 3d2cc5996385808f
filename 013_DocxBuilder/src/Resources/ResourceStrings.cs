/*
 * Holds 30 strings as one XOR-masked UTF-8 byte table and hands each out through its own accessor.
 * The static constructor unmasks the whole table once, before any accessor can run. Each TextN
 * call then returns its cached string, or decodes a fixed byte range on first use and stores the
 * result in slot N. The 30 ranges sit back to back and together cover all 303 bytes, so each range
 * must start where the previous one ends.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Resources
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    class ResourceStrings
    {
        static ResourceStrings()
        {
            // One slot per accessor, Text0 through Text29; a null slot means that string has not
            // been decoded yet.
            CachedStrings = new string[30];
            EncodedData = new byte[]
            {
                228, 196, 218, 196, 207, 195, 239, 204, 206, 202, 194, 211, 207, 244, 208, 215, 213, 213, 217, 153,
                158, 197, 156, 143, 134, 209, 209, 194, 211, 129, 128, 143, 217, 254, 229, 232, 174, 255, 254, 226,
                225, 230, 238, 245, 233, 240, 253, 230, 242, 187, 235, 227, 251, 237, 243, 246, 253, 86, 11, 242,
                255, 183, 255, 250, 134, 158, 133, 135, 206, 157, 47, 94, 39, 95, 142, 128, 198, 136, 128, 197,
                203, 203, 200, 220, 170, 158, 158, 145, 151, 168, 172, 223, 170, 216, 169, 209, 250, 41, 72, 69,
                238, 130, 137, 159, 133, 134, 134, 136, 131, 139, 128, 229, 250, 231, 150, 182, 144, 190, 177, 184,
                159, 182, 162, 182, 179, 145, 189, 176, 70, 79, 22, 9, 99, 106, 126, 106, 103, 101, 105, 100,
                106, 99, 4, 40, 48, 83, 93, 88, 90, 90, 78, 12, 2, 3, 21, 87, 89, 88, 64, 80,
                120, 91, 73, 78, 75, 65, 89, 64, 82, 66, 71, 68, 85, 49, 52, 53, 89, 43, 91, 41,
                93, 47, 40, 45, 34, 39, 40, 70, 111, 101, 109, 102, 3, 6, 9, 14, 11, 65, 6, 29,
                5, 24, 82, 89, 39, 87, 84, 92, 72, 57, 85, 58, 75, 79, 63, 80, 70, 67, 71, 52,
                91, 54, 77, 65, 125, 102, 127, 121, 11, 120, 120, 125, 118, 123, 113, 2, 119, 4, 57, 45,
                46, 47, 40, 99, 113, 112, 47, 62, 58, 54, 61, 48, 37, 121, 59, 37, 207, 197, 208, 196,
                194, 201, 195, 223, 207, 194, 212, 210, 136, 200, 214, 194, 149, 223, 202, 216, 201, 214, 210, 218,
                223, 223, 159, 131, 134, 135, 130, 154, 250, 226, 235, 253, 251, 253, 233, 184, 178, 199, 176, 182,
                191, 179, 178
            };
            // Each byte is XORed with its own index and with 170, in place and only once; running
            // this loop a second time would mask the table again.
            for (int i = 0; i < EncodedData.Length; i++)
                EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 170);
        }
        /// <summary>
        /// Unmasked after the static constructor finishes; Decode reads from it by offset and
        /// length.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// Filled lazily by Decode; a slot index matches the number in the accessor's name.
        /// </summary>
        internal static string[] CachedStrings;


        /// <summary>
        /// Decodes length bytes starting at offset and caches the string in slot index, so later
        /// calls through the same accessor skip decoding.
        /// </summary>
        static string Decode(int index, int offset, int length)
        {
            // An offset or length that runs past the 303-byte table makes GetString throw.
            string text = Encoding.UTF8.GetString(EncodedData, offset, length);
            CachedStrings[index] = text;
            return text;
        }
        /// <summary>
        /// The ?? operator decodes only while the slot is still null; for example, Text0 reads
        /// bytes 0 to 5 and Text1 reads bytes 6 to 12.
        /// </summary>
        public static string Text0() => CachedStrings[0] ?? Decode(0, 0, 6);
        public static string Text1() => CachedStrings[1] ?? Decode(1, 6, 7);
        public static string Text2() => CachedStrings[2] ?? Decode(2, 13, 7);
        public static string Text3() => CachedStrings[3] ?? Decode(3, 20, 3);
        /// <summary>
        /// A length of zero yields a non-null string, so this slot is cached after the first call,
        /// as every other slot is.
        /// </summary>
        public static string Text4() => CachedStrings[4] ?? Decode(4, 23, 0);
        public static string Text5() => CachedStrings[5] ?? Decode(5, 23, 2);
        public static string Text6() => CachedStrings[6] ?? Decode(6, 25, 7);
        public static string Text7() => CachedStrings[7] ?? Decode(7, 32, 52);
        public static string Text8() => CachedStrings[8] ?? Decode(8, 84, 5);
        public static string Text9() => CachedStrings[9] ?? Decode(9, 89, 6);
        public static string Text10() => CachedStrings[10] ?? Decode(10, 95, 5);
        public static string Text11() => CachedStrings[11] ?? Decode(11, 100, 13);
        public static string Text12() => CachedStrings[12] ?? Decode(12, 113, 18);
        public static string Text13() => CachedStrings[13] ?? Decode(13, 131, 12);
        public static string Text14() => CachedStrings[14] ?? Decode(14, 143, 2);
        public static string Text15() => CachedStrings[15] ?? Decode(15, 145, 6);
        public static string Text16() => CachedStrings[16] ?? Decode(16, 151, 4);
        public static string Text17() => CachedStrings[17] ?? Decode(17, 155, 6);
        public static string Text18() => CachedStrings[18] ?? Decode(18, 161, 4);
        public static string Text19() => CachedStrings[19] ?? Decode(19, 165, 8);
        public static string Text20() => CachedStrings[20] ?? Decode(20, 173, 2);
        public static string Text21() => CachedStrings[21] ?? Decode(21, 175, 1);
        public static string Text22() => CachedStrings[22] ?? Decode(22, 176, 6);
        public static string Text23() => CachedStrings[23] ?? Decode(23, 182, 3);
        public static string Text24() => CachedStrings[24] ?? Decode(24, 185, 2);
        public static string Text25() => CachedStrings[25] ?? Decode(25, 187, 5);
        public static string Text26() => CachedStrings[26] ?? Decode(26, 192, 9);
        public static string Text27() => CachedStrings[27] ?? Decode(27, 201, 38);
        public static string Text28() => CachedStrings[28] ?? Decode(28, 239, 56);
        /// <summary>
        /// The last range, offset 295 plus length 8, ends exactly at byte 303, the table's length.
        /// </summary>
        public static string Text29() => CachedStrings[29] ?? Decode(29, 295, 8);
    }
}
