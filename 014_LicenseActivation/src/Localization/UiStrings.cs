/*
 * Holds 51 interface strings as slices of one byte table. The static constructor transforms the
 * table in place once; afterwards each GetStringN returns cache entry N, or on its first call has
 * Decode read its fixed UTF-8 slice, store it and return it. The slices sit back to back, each
 * offset being the previous offset plus its count, from 0 up to byte 1145. Callers need no set-up
 * call, since the runtime runs the static constructor before any GetStringN body.
 */
using System.Security.Cryptography;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace Localization
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class UiStrings
    {
        /// <summary>
        /// After the static constructor, holds the transformed bytes that Decode slices; the
        /// offsets and counts in the getters are byte positions in this array, not character
        /// counts.
        /// </summary>
        internal static byte[] EncodedBytes;
        /// <summary>
        /// Shared by all getters; entries are written only through Decode.
        /// </summary>
        internal static string[] StringCache;

        /// <summary>
        /// Decodes count bytes starting at offset, stores the result under index and returns it;
        /// each getter passes its own number as index, so the value lands in the slot that same
        /// getter checks.
        /// </summary>
        private static string Decode(int index, int offset, int count)
        {
            // Encoding.UTF8.GetString throws ArgumentOutOfRangeException when offset plus count
            // runs past the end of the array; a slice that cuts a multi-byte character yields
            // replacement characters at the cut.
            var value = Encoding.UTF8.GetString(EncodedBytes, offset, count);
            // The assignment expression yields the stored string, so storing and returning take
            // one step; with no lock, two threads decoding the same index at once each store an
            // equal string.
            return StringCache[index] = value;
        }

        /// <summary>
        /// First slice: bytes 0 to 14, 15 bytes; the next slice starts at 0 + 15 = 15.
        /// </summary>
        public static string GetString0() => StringCache[0] ?? Decode(0, 0, 15);
        /// <summary>
        /// Bytes 15 to 34; every Font built by LicenseForm.InitializeComponent takes this as its
        /// family name, so it decodes on the first Font and comes from the cache for the rest.
        /// </summary>
        public static string GetString1() => StringCache[1] ?? Decode(1, 15, 20);
        public static string GetString2() => StringCache[2] ?? Decode(2, 35, 11);
        /// <summary>
        /// Offset 46 = 35 + 11; LicenseForm puts this before the licence number.
        /// </summary>
        public static string GetString3() => StringCache[3] ?? Decode(3, 46, 16);
        public static string GetString4() => StringCache[4] ?? Decode(4, 62, 14);
        /// <summary>
        /// A 79-byte slice at 76 = 62 + 14; counts are UTF-8 bytes, so the text can have fewer than
        /// 79 characters.
        /// </summary>
        public static string GetString5() => StringCache[5] ?? Decode(5, 76, 79);
        public static string GetString6() => StringCache[6] ?? Decode(6, 155, 13);
        public static string GetString7() => StringCache[7] ?? Decode(7, 168, 24);
        public static string GetString8() => StringCache[8] ?? Decode(8, 192, 8);
        public static string GetString9() => StringCache[9] ?? Decode(9, 200, 34);
        public static string GetString10() => StringCache[10] ?? Decode(10, 234, 60);
        public static string GetString11() => StringCache[11] ?? Decode(11, 294, 35);
        public static string GetString12() => StringCache[12] ?? Decode(12, 329, 38);
        /// <summary>
        /// A 6-byte slice at 367, used as the notice label's Name rather than shown text.
        /// </summary>
        public static string GetString13() => StringCache[13] ?? Decode(13, 367, 6);
        public static string GetString14() => StringCache[14] ?? Decode(14, 373, 71);
        public static string GetString15() => StringCache[15] ?? Decode(15, 444, 12);
        public static string GetString16() => StringCache[16] ?? Decode(16, 456, 7);
        public static string GetString17() => StringCache[17] ?? Decode(17, 463, 15);
        public static string GetString18() => StringCache[18] ?? Decode(18, 478, 14);
        public static string GetString19() => StringCache[19] ?? Decode(19, 492, 10);
        public static string GetString20() => StringCache[20] ?? Decode(20, 502, 6);
        public static string GetString21() => StringCache[21] ?? Decode(21, 508, 74);
        public static string GetString22() => StringCache[22] ?? Decode(22, 582, 19);
        public static string GetString23() => StringCache[23] ?? Decode(23, 601, 14);
        public static string GetString24() => StringCache[24] ?? Decode(24, 615, 11);
        public static string GetString25() => StringCache[25] ?? Decode(25, 626, 6);
        public static string GetString26() => StringCache[26] ?? Decode(26, 632, 27);
        public static string GetString27() => StringCache[27] ?? Decode(27, 659, 11);
        public static string GetString28() => StringCache[28] ?? Decode(28, 670, 6);
        public static string GetString29() => StringCache[29] ?? Decode(29, 676, 4);
        public static string GetString30() => StringCache[30] ?? Decode(30, 680, 6);
        public static string GetString31() => StringCache[31] ?? Decode(31, 686, 10);
        public static string GetString32() => StringCache[32] ?? Decode(32, 696, 17);
        public static string GetString33() => StringCache[33] ?? Decode(33, 713, 14);
        public static string GetString34() => StringCache[34] ?? Decode(34, 727, 25);
        /// <summary>
        /// Read twice by LicenseForm, for the load button text and the dialog title; the second
        /// read hits the cache.
        /// </summary>
        public static string GetString35() => StringCache[35] ?? Decode(35, 752, 21);
        /// <summary>
        /// Longest slice, 95 bytes from 773 to 867; the next one starts at 868.
        /// </summary>
        public static string GetString36() => StringCache[36] ?? Decode(36, 773, 95);
        /// <summary>
        /// A 3-byte slice at 868, used as the dialog's DefaultExt.
        /// </summary>
        public static string GetString37() => StringCache[37] ?? Decode(37, 868, 3);
        public static string GetString38() => StringCache[38] ?? Decode(38, 871, 11);
        public static string GetString39() => StringCache[39] ?? Decode(39, 882, 19);
        public static string GetString40() => StringCache[40] ?? Decode(40, 901, 16);
        public static string GetString41() => StringCache[41] ?? Decode(41, 917, 19);
        public static string GetString42() => StringCache[42] ?? Decode(42, 936, 65);
        public static string GetString43() => StringCache[43] ?? Decode(43, 1001, 19);
        public static string GetString44() => StringCache[44] ?? Decode(44, 1020, 12);
        public static string GetString45() => StringCache[45] ?? Decode(45, 1032, 6);
        public static string GetString46() => StringCache[46] ?? Decode(46, 1038, 33);
        public static string GetString47() => StringCache[47] ?? Decode(47, 1071, 21);
        public static string GetString48() => StringCache[48] ?? Decode(48, 1092, 14);
        public static string GetString49() => StringCache[49] ?? Decode(49, 1106, 11);
        /// <summary>
        /// Last slice: 28 bytes at 1117, ending at index 1144, so the table must hold at least 1145
        /// bytes.
        /// </summary>
        public static string GetString50() => StringCache[50] ?? Decode(50, 1117, 28);

        /// <summary>
        /// Runs once, before the first access to any member, so the array is transformed before
        /// Decode can read it.
        /// </summary>
        static UiStrings()
        {
            // Sized 51 to match GetString0 through GetString50; slots start null, which the ?? in
            // each getter reads as not yet decoded.
            StringCache = new string[51];

            #region byte array

            // Holds the bytes before the loop below transforms them; the getters' offsets refer to
            // positions in this literal.
            EncodedBytes = new byte[]
            {
221, 220, 223, 135, 193, 223, 203, 198, 140, 196, 196, 192, 136, 215, 200, 232, 211, 216, 202, 214, 205, 208, 218, 201, 146, 224, 209, 223, 197, 151, 231, 208, 248, 226, 238, 254, 235, 253, 255, 231, 227, 185, 160, 250, 182, 250,
202, 240, 247, 254, 234, 185, 242, 246, 255, 248, 252, 240, 250, 248, 172, 183, 216, 252, 137, 142, 134, 138, 132, 142, 204, 137, 142, 130, 218, 193, 170, 142, 135, 128, 148, 152, 146, 152, 222, 145, 149, 152, 130, 129, 145, 134,
159, 147, 49, 119, 165, 188, 169, 229, 238, 161, 165, 168, 184, 164, 175, 165, 168, 190, 228, 172, 190, 190, 182, 173, 167, 185, 181, 182, 179, 167, 191, 163, 246, 164, 160, 180, 68, 68, 95, 64, 93, 68, 77, 13, 78, 86, 66, 1,
66, 70, 80, 68, 26, 76, 89, 252, 130, 81, 83, 248, 169, 80, 89, 115, 68, 86, 95, 21, 102, 98, 107, 108, 96, 108, 102, 100, 85, 96, 122, 120, 114, 102, 106, 106, 58, 119, 113, 122, 123, 113, 127, 119, 214, 138, 48, 117, 122, 118,
46, 53, 38, 2, 11, 12, 0, 12, 6, 12, 10, 23, 20, 17, 21, 93, 75, 74, 13, 12, 15, 87, 17, 15, 27, 22, 92, 20, 20, 16, 88, 7, 24, 90, 37, 57, 44, 44, 60, 60, 98, 61, 42, 51, 23, 56, 53, 51, 128, 192, 42, 50, 157, 219, 126, 47,
46, 50, 48, 63, 53, 60, 118, 45, 49, 117, 217, 192, 199, 217, 199, 192, 219, 204, 204, 202, 197, 204, 134, 238, 224, 133, 201, 207, 217, 215, 209, 200, 213, 206, 217, 210, 144, 213, 217, 151, 199, 214, 226, 228, 255, 226, 239,
161, 199, 226, 242, 234, 239, 246, 231, 233, 237, 224, 186, 210, 220, 185, 237, 235, 253, 243, 253, 228, 249, 226, 253, 246, 180, 241, 133, 203, 155, 138, 134, 128, 155, 134, 131, 176, 139, 142, 150, 142, 139, 146, 155, 149,
151, 217, 154, 144, 220, 142, 145, 155, 159, 134, 157, 150, 212, 188, 142, 235, 187, 189, 175, 161, 163, 186, 171, 176, 171, 160, 252, 202, 206, 169, 187, 185, 189, 181, 239, 144, 183, 175, 22, 74, 183, 190, 161, 178, 244, 133,
88, 81, 77, 77, 93, 70, 232, 180, 64, 74, 79, 83, 85, 83, 83, 74, 26, 124, 93, 86, 90, 90, 70, 68, 88, 93, 95, 28, 125, 86, 70, 65, 101, 108, 122, 104, 104, 102, 111, 119, 108, 102, 32, 35, 73, 87, 67, 78, 56, 59, 75, 105,
48, 63, 102, 61, 125, 61, 127, 63, 122, 118, 118, 112, 6, 59, 26, 6, 10, 26, 7, 25, 50, 17, 15, 5, 19, 12, 16, 9, 27, 25, 29, 21, 50, 22, 31, 24, 28, 16, 26, 16, 56, 5, 58, 0, 39, 46, 58, 105, 34, 38, 47, 40, 44, 32, 42,
40, 42, 46, 42, 46, 22, 58, 58, 60, 50, 110, 48, 60, 48, 54, 60, 101, 35, 59, 122, 117, 248, 202, 195, 198, 205, 213, 201, 202, 205, 131, 147, 144, 134, 159, 148, 136, 139, 140, 137, 153, 249, 219, 221, 120, 54, 192, 219, 157,
150, 195, 209, 217, 176, 171, 189, 186, 189, 175, 191, 191, 187, 163, 179, 181, 178, 167, 225, 232, 251, 242, 244, 163, 190, 253, 245, 232, 224, 252, 208, 254, 230, 240, 255, 187, 141, 143, 137, 199, 158, 131, 128, 140, 128,
134, 140, 173, 143, 132, 129, 139, 153, 145, 151, 155, 151, 144, 142, 158, 147, 191, 153, 146, 147, 153, 151, 159, 165, 169, 161, 166, 188, 172, 173, 161, 163, 161, 165, 173, 145, 162, 182, 175, 169, 186, 143, 188, 172, 172,
182, 188, 162, 186, 179, 165, 163, 165, 177, 151, 69, 83, 26, 7, 108, 78, 79, 70, 69, 81, 79, 84, 72, 67, 109, 72, 91, 92, 93, 73, 87, 92, 72, 72, 64, 86, 114, 94, 78, 5, 88, 84, 104, 110, 100, 59, 65, 95, 75, 70, 110, 98,
98, 100, 106, 52, 115, 37, 93, 127, 121, 220, 154, 108, 119, 104, 126, 114, 114, 116, 122, 94, 80, 70, 30, 10, 6, 6, 25, 6, 31, 6, 3, 42, 36, 65, 21, 19, 5, 11, 21, 12, 17, 10, 21, 30, 70, 31, 7, 7, 4, 30, 24, 32, 23, 15,
51, 63, 41, 35, 30, 35, 37, 38, 14, 42, 35, 36, 40, 36, 46, 44, 13, 56, 34, 32, 42, 62, 54, 125, 34, 63, 57, 58, 118, 59, 61, 54, 207, 197, 203, 195, 199, 248, 207, 215, 219, 215, 213, 203, 195, 135, 212, 201, 211, 208, 152,
213, 215, 220, 217, 211, 209, 217, 217, 145, 158, 153, 216, 220, 233, 162, 168, 224, 174, 224, 232, 239, 238, 236, 235, 238, 241, 242, 238, 224, 186, 253, 237, 247, 245, 252, 246, 242, 252, 242, 252, 255, 249, 82, 15, 81,
109, 203, 137, 153, 130, 134, 135, 140, 129, 137, 137, 193, 145, 199, 150, 132, 151, 154, 155, 145, 222, 155, 157, 147, 151, 153, 208, 157, 159, 148, 145, 155, 169, 161, 161, 231, 162, 166, 175, 129, 171, 160, 165, 175, 181,
162, 234, 169, 179, 184, 136, 181, 183, 180, 252, 177, 187, 176, 181, 191, 181, 189, 189, 169, 0, 5, 68, 64, 77, 77, 89, 89, 86, 76, 78, 123, 71, 74, 75, 82, 83, 94, 86, 80, 91, 101, 249, 191, 241, 128, 245, 141, 22, 77,
85, 88, 201, 184, 127, 96, 107, 97, 101, 104, 77, 119, 119, 104, 99, 117, 101, 37, 124, 116, 106, 116, 107, 115, 125, 111, 104, 51, 106, 112, 123, 212, 167, 98, 3, 14, 173, 237, 78, 3, 5, 14, 7, 13, 3, 11, 15, 71, 15, 10,
23, 30, 10, 26, 7, 21, 18, 4, 17, 27, 80, 34, 34, 54, 58, 49, 11, 25, 12, 101, 110, 31, 30, 2, 108, 55, 37, 57, 50, 5, 43, 61, 19, 63, 11, 45, 63, 49, 51, 42, 59, 32, 59, 48, 52, 34, 32, 33, 197, 197, 227, 198, 222, 198,
217, 199, 233, 204, 208, 200, 211, 205, 247, 206, 213, 203, 209, 204, 212, 159, 245, 249, 146, 192, 196, 208, 216, 216, 195, 220, 249, 224, 233, 169, 234, 224, 172, 254, 225, 235, 239, 246, 237, 230, 170, 161, 238, 243, 241,
234, 176, 221, 253, 254, 249, 244, 226, 254, 227, 249, 240, 220, 135, 138, 143, 140, 168, 128, 158, 128, 173, 179, 146, 142, 129, 149, 133, 136, 147, 158, 183, 217, 142, 141, 147, 154, 128, 146, 157, 152, 147, 185, 157, 144,
186, 185, 169, 190, 167, 171, 9, 79, 173, 180, 185, 225, 182, 171, 173, 174, 250, 183, 177, 186, 187, 177, 191, 183, 187
            };

            // Each byte is XORed with its index and 170. The operands widen to int and the cast
            // keeps the low 8 bits, so only j mod 256 counts: j = 300 uses the same mask as j =
            // 44. XOR undoes itself, so a second pass would restore the literal; the loop must run
            // exactly once, which the static constructor ensures.
            for (int j = 0; j < EncodedBytes.Length; j++)
                EncodedBytes[j] = (byte)(EncodedBytes[j] ^ j ^ 170);
            #endregion
        }
    }
}
