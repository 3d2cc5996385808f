/*
 * Supplies 42 fixed text values from one byte table: the static constructor transforms every byte
 * once, and each TextNN accessor turns its own byte range into a UTF-8 string on first use and
 * caches it in stringCache. License, County and BoundingBox use these values as file line
 * prefixes, format strings, separators, WMI scope, query and property text, an HTTP address, a
 * placeholder identifier and a key. Ranges lie back to back, each offset being the previous offset
 * plus its length.
 */
namespace Localization
{
    using System.Runtime.InteropServices;
    using System.Text;

    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal class StringTable
    {
        #region Sekcja zmiennych

        /// <summary>
        /// Holds the transformed bytes once the static constructor has run; every accessor slices
        /// from this one array.
        /// </summary>
        internal static byte[] encodedTable;
        /// <summary>
        /// One slot per accessor, indexed by the number in its name; a null slot means that value
        /// has not been read yet.
        /// </summary>
        internal static string[] stringCache;
        /// <summary>
        /// Decodes dlugosc bytes starting at przesuniecie as UTF-8, so lengths count bytes, not
        /// characters, and stores the result in slot indeks before returning it.
        /// </summary>
        private static string Odczytaj(int indeks, int przesuniecie, int dlugosc)
        {
            string r;
            stringCache[indeks] = r = Encoding.UTF8.GetString(encodedTable, przesuniecie, dlugosc);
            return r;
        }

        #endregion Sekcja zmiennych

        #region Sekcja funkcji statycznych

        /// <summary>
        /// Reads four bytes from offset 0; License keeps this value in its identifier fields until
        /// the hardware tasks finish.
        /// </summary>
        public static string Text00() => stringCache[0] ?? Odczytaj(0, 0, 4);
        public static string Text01() => stringCache[1] ?? Odczytaj(1, 4, 4);
        /// <summary>
        /// Reads 41 bytes from offset 8, so Text03 starts at 49 = 8 + 41.
        /// </summary>
        public static string Text02() => stringCache[2] ?? Odczytaj(2, 8, 41);
        public static string Text03() => stringCache[3] ?? Odczytaj(3, 49, 12);
        public static string Text04() => stringCache[4] ?? Odczytaj(4, 61, 13);
        /// <summary>
        /// Reads zero bytes, so Text06 starts at the same offset 74.
        /// </summary>
        public static string Text05() => stringCache[5] ?? Odczytaj(5, 74, 0);
        public static string Text06() => stringCache[6] ?? Odczytaj(6, 74, 16);
        public static string Text07() => stringCache[7] ?? Odczytaj(7, 90, 17);
        public static string Text08() => stringCache[8] ?? Odczytaj(8, 107, 15);
        public static string Text09() => stringCache[9] ?? Odczytaj(9, 122, 8);
        public static string Text10() => stringCache[10] ?? Odczytaj(10, 130, 9);
        public static string Text11() => stringCache[11] ?? Odczytaj(11, 139, 6);
        /// <summary>
        /// Message for the FileLoadException that License.Load throws on any failure.
        /// </summary>
        public static string Text12() => stringCache[12] ?? Odczytaj(12, 145, 28);
        public static string Text13() => stringCache[13] ?? Odczytaj(13, 173, 13);
        public static string Text14() => stringCache[14] ?? Odczytaj(14, 186, 6);
        public static string Text15() => stringCache[15] ?? Odczytaj(15, 192, 55);
        public static string Text16() => stringCache[16] ?? Odczytaj(16, 247, 22);
        public static string Text17() => stringCache[17] ?? Odczytaj(17, 269, 15);
        /// <summary>
        /// Two bytes, used by License.BuildDescription as the separator when joining list items.
        /// </summary>
        public static string Text18() => stringCache[18] ?? Odczytaj(18, 284, 2);
        public static string Text19() => stringCache[19] ?? Odczytaj(19, 286, 12);
        public static string Text20() => stringCache[20] ?? Odczytaj(20, 298, 13);
        /// <summary>
        /// Scope text passed to every ManagementObjectSearcher in License.
        /// </summary>
        public static string Text21() => stringCache[21] ?? Odczytaj(21, 311, 10);
        public static string Text22() => stringCache[22] ?? Odczytaj(22, 321, 29);
        public static string Text23() => stringCache[23] ?? Odczytaj(23, 350, 5);
        public static string Text24() => stringCache[24] ?? Odczytaj(24, 355, 12);
        public static string Text25() => stringCache[25] ?? Odczytaj(25, 367, 4);
        public static string Text26() => stringCache[26] ?? Odczytaj(26, 371, 12);
        public static string Text27() => stringCache[27] ?? Odczytaj(27, 383, 24);
        public static string Text28() => stringCache[28] ?? Odczytaj(28, 407, 17);
        public static string Text29() => stringCache[29] ?? Odczytaj(29, 424, 18);
        public static string Text30() => stringCache[30] ?? Odczytaj(30, 442, 11);
        public static string Text31() => stringCache[31] ?? Odczytaj(31, 453, 7);
        public static string Text32() => stringCache[32] ?? Odczytaj(32, 460, 29);
        public static string Text33() => stringCache[33] ?? Odczytaj(33, 489, 12);
        public static string Text34() => stringCache[34] ?? Odczytaj(34, 501, 7);
        public static string Text35() => stringCache[35] ?? Odczytaj(35, 508, 6);
        public static string Text36() => stringCache[36] ?? Odczytaj(36, 514, 11);
        public static string Text37() => stringCache[37] ?? Odczytaj(37, 525, 32);
        public static string Text38() => stringCache[38] ?? Odczytaj(38, 557, 18);
        /// <summary>
        /// Format string shared by BoundingBox.ToString and County.ToString, each passing seven
        /// arguments.
        /// </summary>
        public static string Text39() => stringCache[39] ?? Odczytaj(39, 575, 21);
        public static string Text40() => stringCache[40] ?? Odczytaj(40, 596, 1);
        /// <summary>
        /// The last range, 597 + 2, ends at byte 599.
        /// </summary>
        public static string Text41() => stringCache[41] ?? Odczytaj(41, 597, 2);

        /// <summary>
        /// A static constructor runs once, before any accessor, so the array is transformed before
        /// Odczytaj slices it.
        /// </summary>
        static StringTable()
        {
            stringCache = new string[42];
            encodedTable = new byte[] { 222, 206, 197, 217, 234, 234, 225, 226, 230, 204, 215, 206, 202, 201, 221, 133, 207, 126, 4, 192, 202, 212, 211, 202, 220, 218, 219, 145, 158, 219, 221, 214, 239, 229, 235, 227, 239, 175, 238, 232, 248, 243, 69, 3, 231, 243, 234, 228, 179, 212, 200, 222, 213, 191, 219, 249, 243, 86, 20, 226, 253, 217, 230, 181, 134, 130, 139, 140, 128, 140, 134, 132, 216, 195, 172, 136, 133, 130, 138, 134, 144, 148, 154, 144, 145, 141, 159, 156, 200, 211, 180, 144, 130, 150, 212, 130, 171, 14, 116, 167, 161, 10, 87, 174, 171, 249, 224, 136, 162, 231, 183, 177, 187, 181, 183, 174, 183, 172, 183, 188, 232, 243, 128, 190, 161, 190, 181, 161, 16, 11, 120, 91, 65, 75, 89, 70, 86, 25, 0, 110, 86, 78, 87, 31, 26, 117, 81, 92, 78, 77, 93, 74, 91, 87, 245, 179, 89, 64, 77, 21, 122, 103, 97, 98, 46, 99, 101, 110, 103, 109, 99, 107, 111, 75, 109, 102, 127, 117, 123, 115, 127, 63, 114, 111, 40, 51, 48, 117, 122, 118, 46, 53, 40, 25, 9, 2, 78, 3, 25, 15, 66, 13, 9, 4, 17, 162, 230, 4, 191, 224, 27, 16, 9, 6, 92, 13, 30, 26, 27, 81, 12, 87, 24, 28, 41, 46, 38, 42, 36, 139, 201, 64, 72, 10, 36, 97, 45, 40, 41, 53, 47, 47, 61, 43, 63, 101, 124, 80, 88, 23, 49, 37, 55, 119, 35, 52, 111, 23, 198, 198, 107, 52, 207, 196, 152, 131, 219, 145, 219, 170, 174, 246, 206, 218, 214, 214, 201, 214, 207, 214, 211, 137, 189, 187, 187, 189, 185, 191, 218, 228, 255, 224, 239, 251, 245, 183, 143, 137, 141, 139, 214, 245, 235, 225, 239, 240, 236, 224, 164, 146, 150, 239, 253, 252, 228, 205, 213, 222, 217, 195, 216, 184, 173, 165, 171, 172, 184, 205, 200, 195, 166, 179, 169, 170, 196, 178, 147, 149, 203, 203, 161, 189, 157, 142, 151, 177, 159, 144, 132, 147, 185, 154, 174, 174, 164, 132, 175, 161, 185, 171, 163, 160, 180, 180, 180, 162, 182, 139, 187, 182, 189, 138, 187, 173, 181, 188, 190, 157, 165, 188, 180, 178, 166, 134, 111, 103, 109, 106, 122, 15, 6, 13, 100, 113, 111, 108, 6, 112, 77, 75, 9, 9, 103, 123, 119, 112, 111, 110, 127, 113, 121, 126, 101, 117, 125, 122, 89, 93, 109, 123, 125, 102, 99, 99, 75, 103, 101, 111, 114, 110, 98, 108, 121, 122, 108, 112, 113, 113, 95, 114, 118, 118, 66, 116, 122, 114, 117, 102, 15, 47, 9, 29, 11, 57, 9, 31, 17, 10, 15, 15, 53, 34, 40, 32, 57, 47, 88, 83, 94, 57, 46, 50, 63, 83, 39, 24, 24, 68, 70, 42, 26, 57, 39, 42, 43, 60, 63, 34, 48, 2, 50, 34, 46, 46, 48, 32, 57, 47, 45, 43, 59, 28, 61, 45, 38, 58, 63, 63, 16, 54, 57, 60, 198, 210, 248, 219, 193, 204, 201, 222, 209, 204, 210, 232, 194, 151, 148, 149, 138, 139, 136, 137, 142, 143, 140, 141, 130, 131, 128, 129, 134, 135, 132, 133, 186, 187, 184, 185, 190, 191, 188, 189, 178, 179, 176, 177, 182, 239, 240, 241, 234, 232, 162, 182, 177, 248, 243, 242, 245, 255, 245, 191, 245, 248, 249, 238, 218, 150, 147, 216, 147, 148, 222, 144, 153, 208, 157, 154, 210, 154, 159, 208, 135, 128, 206, 132, 222, 135, 206 };
            // Each byte b at index s becomes b ^ s ^ 170, e.g. at index 3 that is b ^ 169 and at
            // index 170 the byte stays unchanged; the array is overwritten in place.
            for (int s = 0; s < encodedTable.Length; s++) encodedTable[s] = (byte)(encodedTable[s] ^ s ^ 170);            
        }

        #endregion Sekcja funkcji statycznych
    }
}
