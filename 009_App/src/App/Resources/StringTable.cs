/*
 * Serves a fixed set of 423 strings that are packed as UTF-8 bytes in one shared buffer. Each
 * string is decoded the first time it is asked for and kept for later calls. Every numbered
 * accessor passes its own slot index, a byte offset and a byte length to one decode helper. The
 * helper turns that slice of EncodedData into a string and stores it in the matching Cache slot,
 * so later calls find the slot non-null and return it without reading the buffer. The byte ranges
 * follow one another with no gaps or overlaps, from 0 up to 23562. EncodedData and Cache must both
 * be assigned, with at least 23562 bytes and 423 slots, before the first accessor runs.
 */
using System.Runtime.InteropServices;

namespace App.Resources
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class StringTable
    {
        /// <summary>
        /// Shared UTF-8 source for every entry, read only when a Cache slot is still null. It must
        /// be non-null and at least 23562 bytes long, which is where the last range ends (23541 +
        /// 21). A shorter buffer makes the decode of any slot reaching past its end throw
        /// ArgumentOutOfRangeException, and a null buffer makes GetString throw
        /// ArgumentNullException. The field is writable, but slots already decoded keep their old
        /// strings if the buffer is replaced.
        /// </summary>
        internal static byte[] EncodedData;

        /// <summary>
        /// One slot per accessor, indexed 0 through 422, so the array needs at least 423 elements,
        /// or the higher accessors throw IndexOutOfRangeException. A null element means that slot
        /// has not been decoded yet. Assigning a new array drops every decoded value, and each
        /// accessor then decodes again on its next call.
        /// </summary>
        internal static string[] Cache;

        /// <summary>
        /// Decodes bytes offset through offset + length - 1 of EncodedData as UTF-8, stores the
        /// result in slot index and returns it. This lets an accessor produce the value in the same
        /// ?? expression that tested the slot. The length counts bytes, not characters: a two-byte
        /// UTF-8 sequence becomes one char, so the string can be shorter than length.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int length)
        {
            // Encoding.UTF8 replaces malformed or cut-off byte sequences with U+FFFD instead of
            // throwing, so a range that splits a multi-byte character still yields a string. A
            // length of zero yields an empty string.
            string value = System.Text.Encoding.UTF8.GetString(StringTable.EncodedData, offset, length);
            // The store must happen before the return so that the next call sees a non-null slot
            // and skips decoding. If two threads miss on the same slot at once, each decodes and
            // writes. Both return strings with equal content, possibly as distinct instances, and
            // the later write is what stays in the slot.
            StringTable.Cache[index] = value;
            return value;
        }

        /// <summary>
        /// Reads slot 0 first and decodes only when it is null. The range is bytes 0 to 8 (offset
        /// 0, length 9), and the next accessor starts at 0 + 9 = 9.
        /// </summary>
        public static string CachedString0() => StringTable.Cache[0] ?? StringTable.DecodeAndCache(0, 0, 9);

        /// <summary>
        /// Bytes 9 to 18. Offset 9 plus length 10 gives 19, which is where both of the next two
        /// accessors begin.
        /// </summary>
        public static string CachedString1() => StringTable.Cache[1] ?? StringTable.DecodeAndCache(1, 9, 10);

        /// <summary>
        /// Length 0, so this range holds no bytes and the decode returns an empty string. That
        /// string is non-null, so slot 2 counts as filled and later calls return it without
        /// decoding. Because the range is empty, the next accessor also starts at offset 19.
        /// </summary>
        public static string CachedString2() => StringTable.Cache[2] ?? StringTable.DecodeAndCache(2, 19, 0);

        /// <summary>
        /// Starts at 19, the same offset as the empty entry before it, and covers bytes 19 to 37.
        /// The following range opens at 19 + 19 = 38.
        /// </summary>
        public static string CachedString3() => StringTable.Cache[3] ?? StringTable.DecodeAndCache(3, 19, 19);

        /// <summary>
        /// Bytes 38 to 71. A 34-byte slice decodes to 34 chars only if every byte is ASCII; any
        /// multi-byte sequences make it shorter.
        /// </summary>
        public static string CachedString4() => StringTable.Cache[4] ?? StringTable.DecodeAndCache(4, 38, 34);

        /// <summary>
        /// Bytes 72 to 78. The next range starts at 72 + 7 = 79.
        /// </summary>
        public static string CachedString5() => StringTable.Cache[5] ?? StringTable.DecodeAndCache(5, 72, 7);

        public static string CachedString6() => StringTable.Cache[6] ?? StringTable.DecodeAndCache(6, 79, 9);

        /// <summary>
        /// Bytes 88 to 122. Slot 7 is filled the first time this runs, and 88 + 35 = 123 is where
        /// slot 8 begins.
        /// </summary>
        public static string CachedString7() => StringTable.Cache[7] ?? StringTable.DecodeAndCache(7, 88, 35);

        public static string CachedString8() => StringTable.Cache[8] ?? StringTable.DecodeAndCache(8, 123, 10);

        /// <summary>
        /// Bytes 133 to 156. The two entries that follow take one byte each, at 157 and 158.
        /// </summary>
        public static string CachedString9() => StringTable.Cache[9] ?? StringTable.DecodeAndCache(9, 133, 24);

        /// <summary>
        /// One-byte range at offset 157. A byte below 0x80 decodes to one ASCII character; any
        /// other single byte is not a complete UTF-8 sequence and comes back as U+FFFD.
        /// </summary>
        public static string CachedString10() => StringTable.Cache[10] ?? StringTable.DecodeAndCache(10, 157, 1);

        /// <summary>
        /// Another one-byte range, at 158. It follows the same single-byte rule as slot 10, and it
        /// ends just before slot 12 begins at 159.
        /// </summary>
        public static string CachedString11() => StringTable.Cache[11] ?? StringTable.DecodeAndCache(11, 158, 1);

        /// <summary>
        /// After the two one-byte entries, this range runs from 159 to 169. The next accessor
        /// starts at 159 + 11 = 170.
        /// </summary>
        public static string CachedString12() => StringTable.Cache[12] ?? StringTable.DecodeAndCache(12, 159, 11);

        public static string CachedString13() => StringTable.Cache[13] ?? StringTable.DecodeAndCache(13, 170, 12);

        public static string CachedString14() => StringTable.Cache[14] ?? StringTable.DecodeAndCache(14, 182, 8);

        /// <summary>
        /// A third one-byte range, at offset 190. The slot holds a one-character string once
        /// decoded.
        /// </summary>
        public static string CachedString15() => StringTable.Cache[15] ?? StringTable.DecodeAndCache(15, 190, 1);

        public static string CachedString16() => StringTable.Cache[16] ?? StringTable.DecodeAndCache(16, 191, 4);

        public static string CachedString17() => StringTable.Cache[17] ?? StringTable.DecodeAndCache(17, 195, 6);

        /// <summary>
        /// Two bytes, 201 and 202. They decode to one char if they form a single two-byte UTF-8
        /// sequence, otherwise to two chars.
        /// </summary>
        public static string CachedString18() => StringTable.Cache[18] ?? StringTable.DecodeAndCache(18, 201, 2);

        public static string CachedString19() => StringTable.Cache[19] ?? StringTable.DecodeAndCache(19, 203, 4);

        /// <summary>
        /// Bytes 207 to 224. The following range starts at 207 + 18 = 225.
        /// </summary>
        public static string CachedString20() => StringTable.Cache[20] ?? StringTable.DecodeAndCache(20, 207, 18);

        public static string CachedString21() => StringTable.Cache[21] ?? StringTable.DecodeAndCache(21, 225, 12);

        public static string CachedString22() => StringTable.Cache[22] ?? StringTable.DecodeAndCache(22, 237, 20);

        public static string CachedString23() => StringTable.Cache[23] ?? StringTable.DecodeAndCache(23, 257, 10);

        /// <summary>
        /// Bytes 267 to 290. Slot 25 picks up at 291.
        /// </summary>
        public static string CachedString24() => StringTable.Cache[24] ?? StringTable.DecodeAndCache(24, 267, 24);

        public static string CachedString25() => StringTable.Cache[25] ?? StringTable.DecodeAndCache(25, 291, 20);

        public static string CachedString26() => StringTable.Cache[26] ?? StringTable.DecodeAndCache(26, 311, 26);

        public static string CachedString27() => StringTable.Cache[27] ?? StringTable.DecodeAndCache(27, 337, 24);

        public static string CachedString28() => StringTable.Cache[28] ?? StringTable.DecodeAndCache(28, 361, 30);

        /// <summary>
        /// Bytes 391 to 421. The next offset, 422, equals 391 + 31.
        /// </summary>
        public static string CachedString29() => StringTable.Cache[29] ?? StringTable.DecodeAndCache(29, 391, 31);

        public static string CachedString30() => StringTable.Cache[30] ?? StringTable.DecodeAndCache(30, 422, 29);

        public static string CachedString31() => StringTable.Cache[31] ?? StringTable.DecodeAndCache(31, 451, 17);

        public static string CachedString32() => StringTable.Cache[32] ?? StringTable.DecodeAndCache(32, 468, 22);

        public static string CachedString33() => StringTable.Cache[33] ?? StringTable.DecodeAndCache(33, 490, 22);

        /// <summary>
        /// Bytes 512 to 522. Slot 35 continues at 523.
        /// </summary>
        public static string CachedString34() => StringTable.Cache[34] ?? StringTable.DecodeAndCache(34, 512, 11);

        public static string CachedString35() => StringTable.Cache[35] ?? StringTable.DecodeAndCache(35, 523, 15);

        public static string CachedString36() => StringTable.Cache[36] ?? StringTable.DecodeAndCache(36, 538, 34);

        public static string CachedString37() => StringTable.Cache[37] ?? StringTable.DecodeAndCache(37, 572, 36);

        public static string CachedString38() => StringTable.Cache[38] ?? StringTable.DecodeAndCache(38, 608, 20);

        public static string CachedString39() => StringTable.Cache[39] ?? StringTable.DecodeAndCache(39, 628, 17);

        /// <summary>
        /// Bytes 645 to 658. Slot 41 starts at 659, also with length 14, so the two ranges sit back
        /// to back.
        /// </summary>
        public static string CachedString40() => StringTable.Cache[40] ?? StringTable.DecodeAndCache(40, 645, 14);

        public static string CachedString41() => StringTable.Cache[41] ?? StringTable.DecodeAndCache(41, 659, 14);

        public static string CachedString42() => StringTable.Cache[42] ?? StringTable.DecodeAndCache(42, 673, 18);

        public static string CachedString43() => StringTable.Cache[43] ?? StringTable.DecodeAndCache(43, 691, 21);

        public static string CachedString44() => StringTable.Cache[44] ?? StringTable.DecodeAndCache(44, 712, 21);

        /// <summary>
        /// Bytes 733 to 752. The following range opens at 733 + 20 = 753.
        /// </summary>
        public static string CachedString45() => StringTable.Cache[45] ?? StringTable.DecodeAndCache(45, 733, 20);

        public static string CachedString46() => StringTable.Cache[46] ?? StringTable.DecodeAndCache(46, 753, 24);

        public static string CachedString47() => StringTable.Cache[47] ?? StringTable.DecodeAndCache(47, 777, 14);

        public static string CachedString48() => StringTable.Cache[48] ?? StringTable.DecodeAndCache(48, 791, 16);

        public static string CachedString49() => StringTable.Cache[49] ?? StringTable.DecodeAndCache(49, 807, 11);

        /// <summary>
        /// Bytes 818 to 828. Slot 51 picks up at 829.
        /// </summary>
        public static string CachedString50() => StringTable.Cache[50] ?? StringTable.DecodeAndCache(50, 818, 11);

        public static string CachedString51() => StringTable.Cache[51] ?? StringTable.DecodeAndCache(51, 829, 9);

        public static string CachedString52() => StringTable.Cache[52] ?? StringTable.DecodeAndCache(52, 838, 9);

        public static string CachedString53() => StringTable.Cache[53] ?? StringTable.DecodeAndCache(53, 847, 12);

        public static string CachedString54() => StringTable.Cache[54] ?? StringTable.DecodeAndCache(54, 859, 10);

        /// <summary>
        /// Bytes 869 to 890. Slot 56 starts at 869 + 22 = 891.
        /// </summary>
        public static string CachedString55() => StringTable.Cache[55] ?? StringTable.DecodeAndCache(55, 869, 22);

        public static string CachedString56() => StringTable.Cache[56] ?? StringTable.DecodeAndCache(56, 891, 24);

        public static string CachedString57() => StringTable.Cache[57] ?? StringTable.DecodeAndCache(57, 915, 28);

        public static string CachedString58() => StringTable.Cache[58] ?? StringTable.DecodeAndCache(58, 943, 30);

        public static string CachedString59() => StringTable.Cache[59] ?? StringTable.DecodeAndCache(59, 973, 17);

        /// <summary>
        /// Bytes 990 to 1012. The next offset is 1013.
        /// </summary>
        public static string CachedString60() => StringTable.Cache[60] ?? StringTable.DecodeAndCache(60, 990, 23);

        public static string CachedString61() => StringTable.Cache[61] ?? StringTable.DecodeAndCache(61, 1013, 20);

        public static string CachedString62() => StringTable.Cache[62] ?? StringTable.DecodeAndCache(62, 1033, 29);

        public static string CachedString63() => StringTable.Cache[63] ?? StringTable.DecodeAndCache(63, 1062, 29);

        public static string CachedString64() => StringTable.Cache[64] ?? StringTable.DecodeAndCache(64, 1091, 31);

        /// <summary>
        /// Bytes 1122 to 1158. The 37 bytes give at most 37 chars, and fewer if multi-byte
        /// sequences appear.
        /// </summary>
        public static string CachedString65() => StringTable.Cache[65] ?? StringTable.DecodeAndCache(65, 1122, 37);

        public static string CachedString66() => StringTable.Cache[66] ?? StringTable.DecodeAndCache(66, 1159, 24);

        public static string CachedString67() => StringTable.Cache[67] ?? StringTable.DecodeAndCache(67, 1183, 30);

        public static string CachedString68() => StringTable.Cache[68] ?? StringTable.DecodeAndCache(68, 1213, 35);

        public static string CachedString69() => StringTable.Cache[69] ?? StringTable.DecodeAndCache(69, 1248, 39);

        /// <summary>
        /// Bytes 1287 to 1318. Slot 71 starts at 1319.
        /// </summary>
        public static string CachedString70() => StringTable.Cache[70] ?? StringTable.DecodeAndCache(70, 1287, 32);

        public static string CachedString71() => StringTable.Cache[71] ?? StringTable.DecodeAndCache(71, 1319, 35);

        public static string CachedString72() => StringTable.Cache[72] ?? StringTable.DecodeAndCache(72, 1354, 30);

        public static string CachedString73() => StringTable.Cache[73] ?? StringTable.DecodeAndCache(73, 1384, 24);

        public static string CachedString74() => StringTable.Cache[74] ?? StringTable.DecodeAndCache(74, 1408, 9);

        /// <summary>
        /// Bytes 1417 to 1442. The following accessor begins at 1417 + 26 = 1443.
        /// </summary>
        public static string CachedString75() => StringTable.Cache[75] ?? StringTable.DecodeAndCache(75, 1417, 26);

        public static string CachedString76() => StringTable.Cache[76] ?? StringTable.DecodeAndCache(76, 1443, 33);

        public static string CachedString77() => StringTable.Cache[77] ?? StringTable.DecodeAndCache(77, 1476, 14);

        public static string CachedString78() => StringTable.Cache[78] ?? StringTable.DecodeAndCache(78, 1490, 10);

        public static string CachedString79() => StringTable.Cache[79] ?? StringTable.DecodeAndCache(79, 1500, 14);

        /// <summary>
        /// Bytes 1514 to 1526. Slot 81 picks up at 1527.
        /// </summary>
        public static string CachedString80() => StringTable.Cache[80] ?? StringTable.DecodeAndCache(80, 1514, 13);

        public static string CachedString81() => StringTable.Cache[81] ?? StringTable.DecodeAndCache(81, 1527, 9);

        public static string CachedString82() => StringTable.Cache[82] ?? StringTable.DecodeAndCache(82, 1536, 18);

        public static string CachedString83() => StringTable.Cache[83] ?? StringTable.DecodeAndCache(83, 1554, 7);

        public static string CachedString84() => StringTable.Cache[84] ?? StringTable.DecodeAndCache(84, 1561, 25);

        /// <summary>
        /// Bytes 1586 to 1608. The next range opens at 1609.
        /// </summary>
        public static string CachedString85() => StringTable.Cache[85] ?? StringTable.DecodeAndCache(85, 1586, 23);

        public static string CachedString86() => StringTable.Cache[86] ?? StringTable.DecodeAndCache(86, 1609, 16);

        public static string CachedString87() => StringTable.Cache[87] ?? StringTable.DecodeAndCache(87, 1625, 29);

        public static string CachedString88() => StringTable.Cache[88] ?? StringTable.DecodeAndCache(88, 1654, 36);

        public static string CachedString89() => StringTable.Cache[89] ?? StringTable.DecodeAndCache(89, 1690, 13);

        /// <summary>
        /// Bytes 1703 to 1727. Slot 91 starts at 1728.
        /// </summary>
        public static string CachedString90() => StringTable.Cache[90] ?? StringTable.DecodeAndCache(90, 1703, 25);

        public static string CachedString91() => StringTable.Cache[91] ?? StringTable.DecodeAndCache(91, 1728, 14);

        public static string CachedString92() => StringTable.Cache[92] ?? StringTable.DecodeAndCache(92, 1742, 20);

        public static string CachedString93() => StringTable.Cache[93] ?? StringTable.DecodeAndCache(93, 1762, 35);

        public static string CachedString94() => StringTable.Cache[94] ?? StringTable.DecodeAndCache(94, 1797, 13);

        /// <summary>
        /// Bytes 1810 to 1841. The next offset is 1810 + 32 = 1842.
        /// </summary>
        public static string CachedString95() => StringTable.Cache[95] ?? StringTable.DecodeAndCache(95, 1810, 32);

        public static string CachedString96() => StringTable.Cache[96] ?? StringTable.DecodeAndCache(96, 1842, 14);

        public static string CachedString97() => StringTable.Cache[97] ?? StringTable.DecodeAndCache(97, 1856, 9);

        public static string CachedString98() => StringTable.Cache[98] ?? StringTable.DecodeAndCache(98, 1865, 10);

        public static string CachedString99() => StringTable.Cache[99] ?? StringTable.DecodeAndCache(99, 1875, 8);

        /// <summary>
        /// Bytes 1883 to 1902. Slot 101 begins right after, at 1903.
        /// </summary>
        public static string CachedString100() => StringTable.Cache[100] ?? StringTable.DecodeAndCache(100, 1883, 20);

        /// <summary>
        /// Bytes 1903 to 1947. At 45 bytes this is one of the longer ranges in the first hundred
        /// slots.
        /// </summary>
        public static string CachedString101() => StringTable.Cache[101] ?? StringTable.DecodeAndCache(101, 1903, 45);

        public static string CachedString102() => StringTable.Cache[102] ?? StringTable.DecodeAndCache(102, 1948, 19);

        public static string CachedString103() => StringTable.Cache[103] ?? StringTable.DecodeAndCache(103, 1967, 8);

        public static string CachedString104() => StringTable.Cache[104] ?? StringTable.DecodeAndCache(104, 1975, 19);

        public static string CachedString105() => StringTable.Cache[105] ?? StringTable.DecodeAndCache(105, 1994, 21);

        public static string CachedString106() => StringTable.Cache[106] ?? StringTable.DecodeAndCache(106, 2015, 15);

        public static string CachedString107() => StringTable.Cache[107] ?? StringTable.DecodeAndCache(107, 2030, 26);

        public static string CachedString108() => StringTable.Cache[108] ?? StringTable.DecodeAndCache(108, 2056, 19);

        public static string CachedString109() => StringTable.Cache[109] ?? StringTable.DecodeAndCache(109, 2075, 30);

        /// <summary>
        /// Bytes 2105 to 2120. Slot 111 continues at 2121.
        /// </summary>
        public static string CachedString110() => StringTable.Cache[110] ?? StringTable.DecodeAndCache(110, 2105, 16);

        public static string CachedString111() => StringTable.Cache[111] ?? StringTable.DecodeAndCache(111, 2121, 41);

        public static string CachedString112() => StringTable.Cache[112] ?? StringTable.DecodeAndCache(112, 2162, 29);

        public static string CachedString113() => StringTable.Cache[113] ?? StringTable.DecodeAndCache(113, 2191, 14);

        public static string CachedString114() => StringTable.Cache[114] ?? StringTable.DecodeAndCache(114, 2205, 29);

        public static string CachedString115() => StringTable.Cache[115] ?? StringTable.DecodeAndCache(115, 2234, 29);

        public static string CachedString116() => StringTable.Cache[116] ?? StringTable.DecodeAndCache(116, 2263, 14);

        public static string CachedString117() => StringTable.Cache[117] ?? StringTable.DecodeAndCache(117, 2277, 29);

        public static string CachedString118() => StringTable.Cache[118] ?? StringTable.DecodeAndCache(118, 2306, 29);

        public static string CachedString119() => StringTable.Cache[119] ?? StringTable.DecodeAndCache(119, 2335, 14);

        /// <summary>
        /// Bytes 2349 to 2389. Slot 121 starts at 2349 + 41 = 2390.
        /// </summary>
        public static string CachedString120() => StringTable.Cache[120] ?? StringTable.DecodeAndCache(120, 2349, 41);

        public static string CachedString121() => StringTable.Cache[121] ?? StringTable.DecodeAndCache(121, 2390, 29);

        public static string CachedString122() => StringTable.Cache[122] ?? StringTable.DecodeAndCache(122, 2419, 14);

        public static string CachedString123() => StringTable.Cache[123] ?? StringTable.DecodeAndCache(123, 2433, 29);

        public static string CachedString124() => StringTable.Cache[124] ?? StringTable.DecodeAndCache(124, 2462, 30);

        public static string CachedString125() => StringTable.Cache[125] ?? StringTable.DecodeAndCache(125, 2492, 7);

        public static string CachedString126() => StringTable.Cache[126] ?? StringTable.DecodeAndCache(126, 2499, 31);

        public static string CachedString127() => StringTable.Cache[127] ?? StringTable.DecodeAndCache(127, 2530, 24);

        public static string CachedString128() => StringTable.Cache[128] ?? StringTable.DecodeAndCache(128, 2554, 25);

        public static string CachedString129() => StringTable.Cache[129] ?? StringTable.DecodeAndCache(129, 2579, 23);

        /// <summary>
        /// Bytes 2602 to 2609. The next range begins at 2610.
        /// </summary>
        public static string CachedString130() => StringTable.Cache[130] ?? StringTable.DecodeAndCache(130, 2602, 8);

        public static string CachedString131() => StringTable.Cache[131] ?? StringTable.DecodeAndCache(131, 2610, 34);

        public static string CachedString132() => StringTable.Cache[132] ?? StringTable.DecodeAndCache(132, 2644, 23);

        public static string CachedString133() => StringTable.Cache[133] ?? StringTable.DecodeAndCache(133, 2667, 8);

        /// <summary>
        /// Bytes 2675 to 2742. At 68 bytes this is the longest range among slots 0 to 153, and slot
        /// 135 starts at 2743.
        /// </summary>
        public static string CachedString134() => StringTable.Cache[134] ?? StringTable.DecodeAndCache(134, 2675, 68);

        public static string CachedString135() => StringTable.Cache[135] ?? StringTable.DecodeAndCache(135, 2743, 8);

        public static string CachedString136() => StringTable.Cache[136] ?? StringTable.DecodeAndCache(136, 2751, 16);

        public static string CachedString137() => StringTable.Cache[137] ?? StringTable.DecodeAndCache(137, 2767, 30);

        public static string CachedString138() => StringTable.Cache[138] ?? StringTable.DecodeAndCache(138, 2797, 25);

        public static string CachedString139() => StringTable.Cache[139] ?? StringTable.DecodeAndCache(139, 2822, 19);

        /// <summary>
        /// Bytes 2841 to 2872. Slot 141 picks up at 2873.
        /// </summary>
        public static string CachedString140() => StringTable.Cache[140] ?? StringTable.DecodeAndCache(140, 2841, 32);

        public static string CachedString141() => StringTable.Cache[141] ?? StringTable.DecodeAndCache(141, 2873, 16);

        public static string CachedString142() => StringTable.Cache[142] ?? StringTable.DecodeAndCache(142, 2889, 22);

        public static string CachedString143() => StringTable.Cache[143] ?? StringTable.DecodeAndCache(143, 2911, 10);

        public static string CachedString144() => StringTable.Cache[144] ?? StringTable.DecodeAndCache(144, 2921, 12);

        public static string CachedString145() => StringTable.Cache[145] ?? StringTable.DecodeAndCache(145, 2933, 4);

        public static string CachedString146() => StringTable.Cache[146] ?? StringTable.DecodeAndCache(146, 2937, 3);

        /// <summary>
        /// One byte at offset 2940. It decodes under the same single-byte rule as slot 10.
        /// </summary>
        public static string CachedString147() => StringTable.Cache[147] ?? StringTable.DecodeAndCache(147, 2940, 1);

        /// <summary>
        /// One byte at 2941, directly after slot 147. The next range starts at 2942.
        /// </summary>
        public static string CachedString148() => StringTable.Cache[148] ?? StringTable.DecodeAndCache(148, 2941, 1);

        public static string CachedString149() => StringTable.Cache[149] ?? StringTable.DecodeAndCache(149, 2942, 7);

        public static string CachedString150() => StringTable.Cache[150] ?? StringTable.DecodeAndCache(150, 2949, 6);

        /// <summary>
        /// One byte at 2955. Slot 152 begins at 2956.
        /// </summary>
        public static string CachedString151() => StringTable.Cache[151] ?? StringTable.DecodeAndCache(151, 2955, 1);

        public static string CachedString152() => StringTable.Cache[152] ?? StringTable.DecodeAndCache(152, 2956, 4);

        /// <summary>
        /// Bytes 2960 to 2963. The four-byte range ends right before the first of three much larger
        /// entries, which starts at 2964.
        /// </summary>
        public static string CachedString153() => StringTable.Cache[153] ?? StringTable.DecodeAndCache(153, 2960, 4);

        /// <summary>
        /// Bytes 2964 to 6061. This 3098-byte range is decoded in one GetString call the first time
        /// it is requested, and that cost is paid only once because the result stays in slot 154.
        /// </summary>
        public static string CachedString154() => StringTable.Cache[154] ?? StringTable.DecodeAndCache(154, 2964, 3098);

        /// <summary>
        /// Bytes 6062 to 12325. At 6264 bytes this is the largest range, about 27 percent of the
        /// 23562-byte buffer. Only the first call pays for decoding it.
        /// </summary>
        public static string CachedString155() => StringTable.Cache[155] ?? StringTable.DecodeAndCache(155, 6062, 6264);

        /// <summary>
        /// Bytes 12326 to 13450. Together with slots 154 and 155, it spans 3098 + 6264 + 1125 =
        /// 10487 bytes, just under 45 percent of the buffer.
        /// </summary>
        public static string CachedString156() => StringTable.Cache[156] ?? StringTable.DecodeAndCache(156, 12326, 1125);

        /// <summary>
        /// Back to short ranges: bytes 13451 to 13484. Slot 158 starts at 13485.
        /// </summary>
        public static string CachedString157() => StringTable.Cache[157] ?? StringTable.DecodeAndCache(157, 13451, 34);

        public static string CachedString158() => StringTable.Cache[158] ?? StringTable.DecodeAndCache(158, 13485, 6);

        public static string CachedString159() => StringTable.Cache[159] ?? StringTable.DecodeAndCache(159, 13491, 38);

        public static string CachedString160() => StringTable.Cache[160] ?? StringTable.DecodeAndCache(160, 13529, 10);

        public static string CachedString161() => StringTable.Cache[161] ?? StringTable.DecodeAndCache(161, 13539, 18);

        public static string CachedString162() => StringTable.Cache[162] ?? StringTable.DecodeAndCache(162, 13557, 22);

        public static string CachedString163() => StringTable.Cache[163] ?? StringTable.DecodeAndCache(163, 13579, 8);

        public static string CachedString164() => StringTable.Cache[164] ?? StringTable.DecodeAndCache(164, 13587, 38);

        /// <summary>
        /// Bytes 13625 to 13645. The following range opens at 13646.
        /// </summary>
        public static string CachedString165() => StringTable.Cache[165] ?? StringTable.DecodeAndCache(165, 13625, 21);

        public static string CachedString166() => StringTable.Cache[166] ?? StringTable.DecodeAndCache(166, 13646, 24);

        public static string CachedString167() => StringTable.Cache[167] ?? StringTable.DecodeAndCache(167, 13670, 21);

        public static string CachedString168() => StringTable.Cache[168] ?? StringTable.DecodeAndCache(168, 13691, 4);

        public static string CachedString169() => StringTable.Cache[169] ?? StringTable.DecodeAndCache(169, 13695, 3);

        public static string CachedString170() => StringTable.Cache[170] ?? StringTable.DecodeAndCache(170, 13698, 3);

        public static string CachedString171() => StringTable.Cache[171] ?? StringTable.DecodeAndCache(171, 13701, 20);

        public static string CachedString172() => StringTable.Cache[172] ?? StringTable.DecodeAndCache(172, 13721, 14);

        /// <summary>
        /// Bytes 13735 to 13796. Slot 174 starts at 13735 + 62 = 13797.
        /// </summary>
        public static string CachedString173() => StringTable.Cache[173] ?? StringTable.DecodeAndCache(173, 13735, 62);

        public static string CachedString174() => StringTable.Cache[174] ?? StringTable.DecodeAndCache(174, 13797, 81);

        public static string CachedString175() => StringTable.Cache[175] ?? StringTable.DecodeAndCache(175, 13878, 23);

        public static string CachedString176() => StringTable.Cache[176] ?? StringTable.DecodeAndCache(176, 13901, 19);

        /// <summary>
        /// Bytes 13920 to 14084. At 165 bytes this is among the longer ranges after slot 156.
        /// </summary>
        public static string CachedString177() => StringTable.Cache[177] ?? StringTable.DecodeAndCache(177, 13920, 165);

        public static string CachedString178() => StringTable.Cache[178] ?? StringTable.DecodeAndCache(178, 14085, 26);

        public static string CachedString179() => StringTable.Cache[179] ?? StringTable.DecodeAndCache(179, 14111, 28);

        /// <summary>
        /// Bytes 14139 to 14274. Slot 181 picks up at 14139 + 136 = 14275.
        /// </summary>
        public static string CachedString180() => StringTable.Cache[180] ?? StringTable.DecodeAndCache(180, 14139, 136);

        public static string CachedString181() => StringTable.Cache[181] ?? StringTable.DecodeAndCache(181, 14275, 12);

        public static string CachedString182() => StringTable.Cache[182] ?? StringTable.DecodeAndCache(182, 14287, 6);

        public static string CachedString183() => StringTable.Cache[183] ?? StringTable.DecodeAndCache(183, 14293, 31);

        public static string CachedString184() => StringTable.Cache[184] ?? StringTable.DecodeAndCache(184, 14324, 12);

        public static string CachedString185() => StringTable.Cache[185] ?? StringTable.DecodeAndCache(185, 14336, 6);

        public static string CachedString186() => StringTable.Cache[186] ?? StringTable.DecodeAndCache(186, 14342, 49);

        public static string CachedString187() => StringTable.Cache[187] ?? StringTable.DecodeAndCache(187, 14391, 15);

        public static string CachedString188() => StringTable.Cache[188] ?? StringTable.DecodeAndCache(188, 14406, 7);

        public static string CachedString189() => StringTable.Cache[189] ?? StringTable.DecodeAndCache(189, 14413, 12);

        /// <summary>
        /// Bytes 14425 to 14428. Slot 191 starts at 14429.
        /// </summary>
        public static string CachedString190() => StringTable.Cache[190] ?? StringTable.DecodeAndCache(190, 14425, 4);

        public static string CachedString191() => StringTable.Cache[191] ?? StringTable.DecodeAndCache(191, 14429, 17);

        public static string CachedString192() => StringTable.Cache[192] ?? StringTable.DecodeAndCache(192, 14446, 15);

        public static string CachedString193() => StringTable.Cache[193] ?? StringTable.DecodeAndCache(193, 14461, 45);

        public static string CachedString194() => StringTable.Cache[194] ?? StringTable.DecodeAndCache(194, 14506, 14);

        public static string CachedString195() => StringTable.Cache[195] ?? StringTable.DecodeAndCache(195, 14520, 44);

        public static string CachedString196() => StringTable.Cache[196] ?? StringTable.DecodeAndCache(196, 14564, 14);

        public static string CachedString197() => StringTable.Cache[197] ?? StringTable.DecodeAndCache(197, 14578, 44);

        public static string CachedString198() => StringTable.Cache[198] ?? StringTable.DecodeAndCache(198, 14622, 19);

        public static string CachedString199() => StringTable.Cache[199] ?? StringTable.DecodeAndCache(199, 14641, 66);

        public static string CachedString200() => StringTable.Cache[200] ?? StringTable.DecodeAndCache(200, 14707, 18);

        public static string CachedString201() => StringTable.Cache[201] ?? StringTable.DecodeAndCache(201, 14725, 16);

        /// <summary>
        /// Bytes 14741 to 14830. The next range begins at 14741 + 90 = 14831.
        /// </summary>
        public static string CachedString202() => StringTable.Cache[202] ?? StringTable.DecodeAndCache(202, 14741, 90);

        public static string CachedString203() => StringTable.Cache[203] ?? StringTable.DecodeAndCache(203, 14831, 20);

        public static string CachedString204() => StringTable.Cache[204] ?? StringTable.DecodeAndCache(204, 14851, 61);

        public static string CachedString205() => StringTable.Cache[205] ?? StringTable.DecodeAndCache(205, 14912, 93);

        public static string CachedString206() => StringTable.Cache[206] ?? StringTable.DecodeAndCache(206, 15005, 19);

        public static string CachedString207() => StringTable.Cache[207] ?? StringTable.DecodeAndCache(207, 15024, 56);

        public static string CachedString208() => StringTable.Cache[208] ?? StringTable.DecodeAndCache(208, 15080, 17);

        public static string CachedString209() => StringTable.Cache[209] ?? StringTable.DecodeAndCache(209, 15097, 31);

        public static string CachedString210() => StringTable.Cache[210] ?? StringTable.DecodeAndCache(210, 15128, 24);

        public static string CachedString211() => StringTable.Cache[211] ?? StringTable.DecodeAndCache(211, 15152, 20);

        /// <summary>
        /// Bytes 15172 to 15306. Slot 213 starts at 15307.
        /// </summary>
        public static string CachedString212() => StringTable.Cache[212] ?? StringTable.DecodeAndCache(212, 15172, 135);

        public static string CachedString213() => StringTable.Cache[213] ?? StringTable.DecodeAndCache(213, 15307, 23);

        public static string CachedString214() => StringTable.Cache[214] ?? StringTable.DecodeAndCache(214, 15330, 19);

        public static string CachedString215() => StringTable.Cache[215] ?? StringTable.DecodeAndCache(215, 15349, 131);

        public static string CachedString216() => StringTable.Cache[216] ?? StringTable.DecodeAndCache(216, 15480, 22);

        public static string CachedString217() => StringTable.Cache[217] ?? StringTable.DecodeAndCache(217, 15502, 82);

        public static string CachedString218() => StringTable.Cache[218] ?? StringTable.DecodeAndCache(218, 15584, 21);

        public static string CachedString219() => StringTable.Cache[219] ?? StringTable.DecodeAndCache(219, 15605, 19);

        public static string CachedString220() => StringTable.Cache[220] ?? StringTable.DecodeAndCache(220, 15624, 37);

        public static string CachedString221() => StringTable.Cache[221] ?? StringTable.DecodeAndCache(221, 15661, 35);

        /// <summary>
        /// Bytes 15696 to 15799. The next offset is 15696 + 104 = 15800.
        /// </summary>
        public static string CachedString222() => StringTable.Cache[222] ?? StringTable.DecodeAndCache(222, 15696, 104);

        public static string CachedString223() => StringTable.Cache[223] ?? StringTable.DecodeAndCache(223, 15800, 22);

        public static string CachedString224() => StringTable.Cache[224] ?? StringTable.DecodeAndCache(224, 15822, 21);

        public static string CachedString225() => StringTable.Cache[225] ?? StringTable.DecodeAndCache(225, 15843, 12);

        public static string CachedString226() => StringTable.Cache[226] ?? StringTable.DecodeAndCache(226, 15855, 70);

        public static string CachedString227() => StringTable.Cache[227] ?? StringTable.DecodeAndCache(227, 15925, 21);

        public static string CachedString228() => StringTable.Cache[228] ?? StringTable.DecodeAndCache(228, 15946, 29);

        public static string CachedString229() => StringTable.Cache[229] ?? StringTable.DecodeAndCache(229, 15975, 20);

        /// <summary>
        /// Bytes 15995 to 16005. Slot 231 picks up at 16006.
        /// </summary>
        public static string CachedString230() => StringTable.Cache[230] ?? StringTable.DecodeAndCache(230, 15995, 11);

        public static string CachedString231() => StringTable.Cache[231] ?? StringTable.DecodeAndCache(231, 16006, 28);

        public static string CachedString232() => StringTable.Cache[232] ?? StringTable.DecodeAndCache(232, 16034, 29);

        public static string CachedString233() => StringTable.Cache[233] ?? StringTable.DecodeAndCache(233, 16063, 17);

        public static string CachedString234() => StringTable.Cache[234] ?? StringTable.DecodeAndCache(234, 16080, 37);

        public static string CachedString235() => StringTable.Cache[235] ?? StringTable.DecodeAndCache(235, 16117, 19);

        public static string CachedString236() => StringTable.Cache[236] ?? StringTable.DecodeAndCache(236, 16136, 13);

        public static string CachedString237() => StringTable.Cache[237] ?? StringTable.DecodeAndCache(237, 16149, 27);

        public static string CachedString238() => StringTable.Cache[238] ?? StringTable.DecodeAndCache(238, 16176, 17);

        public static string CachedString239() => StringTable.Cache[239] ?? StringTable.DecodeAndCache(239, 16193, 11);

        /// <summary>
        /// Bytes 16204 to 16228. The following range starts at 16229.
        /// </summary>
        public static string CachedString240() => StringTable.Cache[240] ?? StringTable.DecodeAndCache(240, 16204, 25);

        public static string CachedString241() => StringTable.Cache[241] ?? StringTable.DecodeAndCache(241, 16229, 34);

        public static string CachedString242() => StringTable.Cache[242] ?? StringTable.DecodeAndCache(242, 16263, 23);

        public static string CachedString243() => StringTable.Cache[243] ?? StringTable.DecodeAndCache(243, 16286, 42);

        public static string CachedString244() => StringTable.Cache[244] ?? StringTable.DecodeAndCache(244, 16328, 23);

        public static string CachedString245() => StringTable.Cache[245] ?? StringTable.DecodeAndCache(245, 16351, 17);

        public static string CachedString246() => StringTable.Cache[246] ?? StringTable.DecodeAndCache(246, 16368, 31);

        public static string CachedString247() => StringTable.Cache[247] ?? StringTable.DecodeAndCache(247, 16399, 13);

        /// <summary>
        /// Bytes 16412 to 16416. It is a five-byte slice, and slot 249 begins at 16417.
        /// </summary>
        public static string CachedString248() => StringTable.Cache[248] ?? StringTable.DecodeAndCache(248, 16412, 5);

        public static string CachedString249() => StringTable.Cache[249] ?? StringTable.DecodeAndCache(249, 16417, 21);

        /// <summary>
        /// Bytes 16438 to 16469. Slot 251 starts at 16438 + 32 = 16470.
        /// </summary>
        public static string CachedString250() => StringTable.Cache[250] ?? StringTable.DecodeAndCache(250, 16438, 32);

        public static string CachedString251() => StringTable.Cache[251] ?? StringTable.DecodeAndCache(251, 16470, 31);

        public static string CachedString252() => StringTable.Cache[252] ?? StringTable.DecodeAndCache(252, 16501, 40);

        public static string CachedString253() => StringTable.Cache[253] ?? StringTable.DecodeAndCache(253, 16541, 25);

        public static string CachedString254() => StringTable.Cache[254] ?? StringTable.DecodeAndCache(254, 16566, 20);

        public static string CachedString255() => StringTable.Cache[255] ?? StringTable.DecodeAndCache(255, 16586, 33);

        public static string CachedString256() => StringTable.Cache[256] ?? StringTable.DecodeAndCache(256, 16619, 27);

        public static string CachedString257() => StringTable.Cache[257] ?? StringTable.DecodeAndCache(257, 16646, 35);

        public static string CachedString258() => StringTable.Cache[258] ?? StringTable.DecodeAndCache(258, 16681, 19);

        public static string CachedString259() => StringTable.Cache[259] ?? StringTable.DecodeAndCache(259, 16700, 17);

        /// <summary>
        /// Bytes 16717 to 16743. The next range opens at 16744.
        /// </summary>
        public static string CachedString260() => StringTable.Cache[260] ?? StringTable.DecodeAndCache(260, 16717, 27);

        public static string CachedString261() => StringTable.Cache[261] ?? StringTable.DecodeAndCache(261, 16744, 20);

        public static string CachedString262() => StringTable.Cache[262] ?? StringTable.DecodeAndCache(262, 16764, 20);

        public static string CachedString263() => StringTable.Cache[263] ?? StringTable.DecodeAndCache(263, 16784, 28);

        public static string CachedString264() => StringTable.Cache[264] ?? StringTable.DecodeAndCache(264, 16812, 19);

        public static string CachedString265() => StringTable.Cache[265] ?? StringTable.DecodeAndCache(265, 16831, 12);

        public static string CachedString266() => StringTable.Cache[266] ?? StringTable.DecodeAndCache(266, 16843, 27);

        public static string CachedString267() => StringTable.Cache[267] ?? StringTable.DecodeAndCache(267, 16870, 18);

        public static string CachedString268() => StringTable.Cache[268] ?? StringTable.DecodeAndCache(268, 16888, 22);

        public static string CachedString269() => StringTable.Cache[269] ?? StringTable.DecodeAndCache(269, 16910, 26);

        /// <summary>
        /// Bytes 16936 to 16958. Slot 271 continues at 16959.
        /// </summary>
        public static string CachedString270() => StringTable.Cache[270] ?? StringTable.DecodeAndCache(270, 16936, 23);

        public static string CachedString271() => StringTable.Cache[271] ?? StringTable.DecodeAndCache(271, 16959, 16);

        public static string CachedString272() => StringTable.Cache[272] ?? StringTable.DecodeAndCache(272, 16975, 31);

        public static string CachedString273() => StringTable.Cache[273] ?? StringTable.DecodeAndCache(273, 17006, 31);

        public static string CachedString274() => StringTable.Cache[274] ?? StringTable.DecodeAndCache(274, 17037, 24);

        public static string CachedString275() => StringTable.Cache[275] ?? StringTable.DecodeAndCache(275, 17061, 39);

        public static string CachedString276() => StringTable.Cache[276] ?? StringTable.DecodeAndCache(276, 17100, 11);

        public static string CachedString277() => StringTable.Cache[277] ?? StringTable.DecodeAndCache(277, 17111, 19);

        public static string CachedString278() => StringTable.Cache[278] ?? StringTable.DecodeAndCache(278, 17130, 11);

        /// <summary>
        /// Bytes 17141 to 17143. The three bytes decode to one to three chars, depending on how
        /// many multi-byte sequences they form.
        /// </summary>
        public static string CachedString279() => StringTable.Cache[279] ?? StringTable.DecodeAndCache(279, 17141, 3);

        public static string CachedString280() => StringTable.Cache[280] ?? StringTable.DecodeAndCache(280, 17144, 19);

        public static string CachedString281() => StringTable.Cache[281] ?? StringTable.DecodeAndCache(281, 17163, 20);

        public static string CachedString282() => StringTable.Cache[282] ?? StringTable.DecodeAndCache(282, 17183, 14);

        public static string CachedString283() => StringTable.Cache[283] ?? StringTable.DecodeAndCache(283, 17197, 28);

        public static string CachedString284() => StringTable.Cache[284] ?? StringTable.DecodeAndCache(284, 17225, 28);

        public static string CachedString285() => StringTable.Cache[285] ?? StringTable.DecodeAndCache(285, 17253, 22);

        public static string CachedString286() => StringTable.Cache[286] ?? StringTable.DecodeAndCache(286, 17275, 36);

        public static string CachedString287() => StringTable.Cache[287] ?? StringTable.DecodeAndCache(287, 17311, 19);

        public static string CachedString288() => StringTable.Cache[288] ?? StringTable.DecodeAndCache(288, 17330, 13);

        public static string CachedString289() => StringTable.Cache[289] ?? StringTable.DecodeAndCache(289, 17343, 27);

        /// <summary>
        /// Bytes 17370 to 17388. Slot 291 starts at 17389.
        /// </summary>
        public static string CachedString290() => StringTable.Cache[290] ?? StringTable.DecodeAndCache(290, 17370, 19);

        public static string CachedString291() => StringTable.Cache[291] ?? StringTable.DecodeAndCache(291, 17389, 12);

        public static string CachedString292() => StringTable.Cache[292] ?? StringTable.DecodeAndCache(292, 17401, 27);

        public static string CachedString293() => StringTable.Cache[293] ?? StringTable.DecodeAndCache(293, 17428, 27);

        public static string CachedString294() => StringTable.Cache[294] ?? StringTable.DecodeAndCache(294, 17455, 20);

        public static string CachedString295() => StringTable.Cache[295] ?? StringTable.DecodeAndCache(295, 17475, 35);

        public static string CachedString296() => StringTable.Cache[296] ?? StringTable.DecodeAndCache(296, 17510, 30);

        public static string CachedString297() => StringTable.Cache[297] ?? StringTable.DecodeAndCache(297, 17540, 28);

        public static string CachedString298() => StringTable.Cache[298] ?? StringTable.DecodeAndCache(298, 17568, 38);

        public static string CachedString299() => StringTable.Cache[299] ?? StringTable.DecodeAndCache(299, 17606, 22);

        /// <summary>
        /// Bytes 17628 to 17711. The next offset is 17628 + 84 = 17712.
        /// </summary>
        public static string CachedString300() => StringTable.Cache[300] ?? StringTable.DecodeAndCache(300, 17628, 84);

        public static string CachedString301() => StringTable.Cache[301] ?? StringTable.DecodeAndCache(301, 17712, 21);

        public static string CachedString302() => StringTable.Cache[302] ?? StringTable.DecodeAndCache(302, 17733, 20);

        public static string CachedString303() => StringTable.Cache[303] ?? StringTable.DecodeAndCache(303, 17753, 14);

        public static string CachedString304() => StringTable.Cache[304] ?? StringTable.DecodeAndCache(304, 17767, 7);

        /// <summary>
        /// Bytes 17774 to 17885. Slot 306 picks up at 17886.
        /// </summary>
        public static string CachedString305() => StringTable.Cache[305] ?? StringTable.DecodeAndCache(305, 17774, 112);

        public static string CachedString306() => StringTable.Cache[306] ?? StringTable.DecodeAndCache(306, 17886, 17);

        public static string CachedString307() => StringTable.Cache[307] ?? StringTable.DecodeAndCache(307, 17903, 17);

        public static string CachedString308() => StringTable.Cache[308] ?? StringTable.DecodeAndCache(308, 17920, 70);

        public static string CachedString309() => StringTable.Cache[309] ?? StringTable.DecodeAndCache(309, 17990, 28);

        /// <summary>
        /// Bytes 18018 to 18039. The following range starts at 18040.
        /// </summary>
        public static string CachedString310() => StringTable.Cache[310] ?? StringTable.DecodeAndCache(310, 18018, 22);

        public static string CachedString311() => StringTable.Cache[311] ?? StringTable.DecodeAndCache(311, 18040, 17);

        public static string CachedString312() => StringTable.Cache[312] ?? StringTable.DecodeAndCache(312, 18057, 65);

        public static string CachedString313() => StringTable.Cache[313] ?? StringTable.DecodeAndCache(313, 18122, 25);

        public static string CachedString314() => StringTable.Cache[314] ?? StringTable.DecodeAndCache(314, 18147, 41);

        public static string CachedString315() => StringTable.Cache[315] ?? StringTable.DecodeAndCache(315, 18188, 55);

        public static string CachedString316() => StringTable.Cache[316] ?? StringTable.DecodeAndCache(316, 18243, 109);

        public static string CachedString317() => StringTable.Cache[317] ?? StringTable.DecodeAndCache(317, 18352, 32);

        public static string CachedString318() => StringTable.Cache[318] ?? StringTable.DecodeAndCache(318, 18384, 40);

        /// <summary>
        /// Bytes 18424 to 18569. Slot 320 starts at 18424 + 146 = 18570.
        /// </summary>
        public static string CachedString319() => StringTable.Cache[319] ?? StringTable.DecodeAndCache(319, 18424, 146);

        public static string CachedString320() => StringTable.Cache[320] ?? StringTable.DecodeAndCache(320, 18570, 30);

        public static string CachedString321() => StringTable.Cache[321] ?? StringTable.DecodeAndCache(321, 18600, 45);

        public static string CachedString322() => StringTable.Cache[322] ?? StringTable.DecodeAndCache(322, 18645, 133);

        public static string CachedString323() => StringTable.Cache[323] ?? StringTable.DecodeAndCache(323, 18778, 33);

        public static string CachedString324() => StringTable.Cache[324] ?? StringTable.DecodeAndCache(324, 18811, 44);

        public static string CachedString325() => StringTable.Cache[325] ?? StringTable.DecodeAndCache(325, 18855, 77);

        public static string CachedString326() => StringTable.Cache[326] ?? StringTable.DecodeAndCache(326, 18932, 22);

        public static string CachedString327() => StringTable.Cache[327] ?? StringTable.DecodeAndCache(327, 18954, 35);

        public static string CachedString328() => StringTable.Cache[328] ?? StringTable.DecodeAndCache(328, 18989, 83);

        public static string CachedString329() => StringTable.Cache[329] ?? StringTable.DecodeAndCache(329, 19072, 26);

        /// <summary>
        /// Bytes 19098 to 19142. The next range begins at 19143.
        /// </summary>
        public static string CachedString330() => StringTable.Cache[330] ?? StringTable.DecodeAndCache(330, 19098, 45);

        public static string CachedString331() => StringTable.Cache[331] ?? StringTable.DecodeAndCache(331, 19143, 79);

        public static string CachedString332() => StringTable.Cache[332] ?? StringTable.DecodeAndCache(332, 19222, 28);

        public static string CachedString333() => StringTable.Cache[333] ?? StringTable.DecodeAndCache(333, 19250, 56);

        public static string CachedString334() => StringTable.Cache[334] ?? StringTable.DecodeAndCache(334, 19306, 36);

        public static string CachedString335() => StringTable.Cache[335] ?? StringTable.DecodeAndCache(335, 19342, 27);

        public static string CachedString336() => StringTable.Cache[336] ?? StringTable.DecodeAndCache(336, 19369, 21);

        public static string CachedString337() => StringTable.Cache[337] ?? StringTable.DecodeAndCache(337, 19390, 35);

        public static string CachedString338() => StringTable.Cache[338] ?? StringTable.DecodeAndCache(338, 19425, 52);

        public static string CachedString339() => StringTable.Cache[339] ?? StringTable.DecodeAndCache(339, 19477, 84);

        public static string CachedString340() => StringTable.Cache[340] ?? StringTable.DecodeAndCache(340, 19561, 22);

        public static string CachedString341() => StringTable.Cache[341] ?? StringTable.DecodeAndCache(341, 19583, 50);

        /// <summary>
        /// Bytes 19633 to 19799. Slot 343 starts at 19633 + 167 = 19800.
        /// </summary>
        public static string CachedString342() => StringTable.Cache[342] ?? StringTable.DecodeAndCache(342, 19633, 167);

        public static string CachedString343() => StringTable.Cache[343] ?? StringTable.DecodeAndCache(343, 19800, 22);

        public static string CachedString344() => StringTable.Cache[344] ?? StringTable.DecodeAndCache(344, 19822, 56);

        public static string CachedString345() => StringTable.Cache[345] ?? StringTable.DecodeAndCache(345, 19878, 30);

        public static string CachedString346() => StringTable.Cache[346] ?? StringTable.DecodeAndCache(346, 19908, 26);

        public static string CachedString347() => StringTable.Cache[347] ?? StringTable.DecodeAndCache(347, 19934, 49);

        /// <summary>
        /// Bytes 19983 to 20156. Slot 349 picks up at 20157.
        /// </summary>
        public static string CachedString348() => StringTable.Cache[348] ?? StringTable.DecodeAndCache(348, 19983, 174);

        public static string CachedString349() => StringTable.Cache[349] ?? StringTable.DecodeAndCache(349, 20157, 24);

        public static string CachedString350() => StringTable.Cache[350] ?? StringTable.DecodeAndCache(350, 20181, 42);

        public static string CachedString351() => StringTable.Cache[351] ?? StringTable.DecodeAndCache(351, 20223, 116);

        public static string CachedString352() => StringTable.Cache[352] ?? StringTable.DecodeAndCache(352, 20339, 28);

        public static string CachedString353() => StringTable.Cache[353] ?? StringTable.DecodeAndCache(353, 20367, 29);

        public static string CachedString354() => StringTable.Cache[354] ?? StringTable.DecodeAndCache(354, 20396, 125);

        public static string CachedString355() => StringTable.Cache[355] ?? StringTable.DecodeAndCache(355, 20521, 33);

        public static string CachedString356() => StringTable.Cache[356] ?? StringTable.DecodeAndCache(356, 20554, 35);

        public static string CachedString357() => StringTable.Cache[357] ?? StringTable.DecodeAndCache(357, 20589, 138);

        public static string CachedString358() => StringTable.Cache[358] ?? StringTable.DecodeAndCache(358, 20727, 14);

        public static string CachedString359() => StringTable.Cache[359] ?? StringTable.DecodeAndCache(359, 20741, 3);

        /// <summary>
        /// Bytes 20744 to 20754. The following range starts at 20755.
        /// </summary>
        public static string CachedString360() => StringTable.Cache[360] ?? StringTable.DecodeAndCache(360, 20744, 11);

        public static string CachedString361() => StringTable.Cache[361] ?? StringTable.DecodeAndCache(361, 20755, 15);

        public static string CachedString362() => StringTable.Cache[362] ?? StringTable.DecodeAndCache(362, 20770, 4);

        /// <summary>
        /// Bytes 20774 to 20951. At 178 bytes this is the longest range outside slots 154 to 156.
        /// </summary>
        public static string CachedString363() => StringTable.Cache[363] ?? StringTable.DecodeAndCache(363, 20774, 178);

        public static string CachedString364() => StringTable.Cache[364] ?? StringTable.DecodeAndCache(364, 20952, 19);

        public static string CachedString365() => StringTable.Cache[365] ?? StringTable.DecodeAndCache(365, 20971, 27);

        public static string CachedString366() => StringTable.Cache[366] ?? StringTable.DecodeAndCache(366, 20998, 92);

        public static string CachedString367() => StringTable.Cache[367] ?? StringTable.DecodeAndCache(367, 21090, 24);

        public static string CachedString368() => StringTable.Cache[368] ?? StringTable.DecodeAndCache(368, 21114, 49);

        public static string CachedString369() => StringTable.Cache[369] ?? StringTable.DecodeAndCache(369, 21163, 165);

        /// <summary>
        /// Bytes 21328 to 21340. The next accessor starts at 21341 and takes three bytes.
        /// </summary>
        public static string CachedString370() => StringTable.Cache[370] ?? StringTable.DecodeAndCache(370, 21328, 13);

        /// <summary>
        /// Bytes 21341 to 21343. Slot 372 begins at 21344.
        /// </summary>
        public static string CachedString371() => StringTable.Cache[371] ?? StringTable.DecodeAndCache(371, 21341, 3);

        public static string CachedString372() => StringTable.Cache[372] ?? StringTable.DecodeAndCache(372, 21344, 44);

        public static string CachedString373() => StringTable.Cache[373] ?? StringTable.DecodeAndCache(373, 21388, 14);

        public static string CachedString374() => StringTable.Cache[374] ?? StringTable.DecodeAndCache(374, 21402, 36);

        public static string CachedString375() => StringTable.Cache[375] ?? StringTable.DecodeAndCache(375, 21438, 19);

        public static string CachedString376() => StringTable.Cache[376] ?? StringTable.DecodeAndCache(376, 21457, 22);

        public static string CachedString377() => StringTable.Cache[377] ?? StringTable.DecodeAndCache(377, 21479, 27);

        public static string CachedString378() => StringTable.Cache[378] ?? StringTable.DecodeAndCache(378, 21506, 22);

        public static string CachedString379() => StringTable.Cache[379] ?? StringTable.DecodeAndCache(379, 21528, 52);

        /// <summary>
        /// Bytes 21580 to 21609. Slot 381 starts at 21610.
        /// </summary>
        public static string CachedString380() => StringTable.Cache[380] ?? StringTable.DecodeAndCache(380, 21580, 30);

        public static string CachedString381() => StringTable.Cache[381] ?? StringTable.DecodeAndCache(381, 21610, 21);

        public static string CachedString382() => StringTable.Cache[382] ?? StringTable.DecodeAndCache(382, 21631, 60);

        public static string CachedString383() => StringTable.Cache[383] ?? StringTable.DecodeAndCache(383, 21691, 29);

        public static string CachedString384() => StringTable.Cache[384] ?? StringTable.DecodeAndCache(384, 21720, 29);

        public static string CachedString385() => StringTable.Cache[385] ?? StringTable.DecodeAndCache(385, 21749, 46);

        public static string CachedString386() => StringTable.Cache[386] ?? StringTable.DecodeAndCache(386, 21795, 136);

        public static string CachedString387() => StringTable.Cache[387] ?? StringTable.DecodeAndCache(387, 21931, 24);

        public static string CachedString388() => StringTable.Cache[388] ?? StringTable.DecodeAndCache(388, 21955, 30);

        public static string CachedString389() => StringTable.Cache[389] ?? StringTable.DecodeAndCache(389, 21985, 97);

        /// <summary>
        /// Bytes 22082 to 22125. The next offset is 22082 + 44 = 22126.
        /// </summary>
        public static string CachedString390() => StringTable.Cache[390] ?? StringTable.DecodeAndCache(390, 22082, 44);

        public static string CachedString391() => StringTable.Cache[391] ?? StringTable.DecodeAndCache(391, 22126, 41);

        public static string CachedString392() => StringTable.Cache[392] ?? StringTable.DecodeAndCache(392, 22167, 126);

        public static string CachedString393() => StringTable.Cache[393] ?? StringTable.DecodeAndCache(393, 22293, 12);

        public static string CachedString394() => StringTable.Cache[394] ?? StringTable.DecodeAndCache(394, 22305, 19);

        public static string CachedString395() => StringTable.Cache[395] ?? StringTable.DecodeAndCache(395, 22324, 12);

        public static string CachedString396() => StringTable.Cache[396] ?? StringTable.DecodeAndCache(396, 22336, 24);

        public static string CachedString397() => StringTable.Cache[397] ?? StringTable.DecodeAndCache(397, 22360, 42);

        public static string CachedString398() => StringTable.Cache[398] ?? StringTable.DecodeAndCache(398, 22402, 94);

        public static string CachedString399() => StringTable.Cache[399] ?? StringTable.DecodeAndCache(399, 22496, 36);

        /// <summary>
        /// Bytes 22532 to 22560. Slot 401 picks up at 22561.
        /// </summary>
        public static string CachedString400() => StringTable.Cache[400] ?? StringTable.DecodeAndCache(400, 22532, 29);

        public static string CachedString401() => StringTable.Cache[401] ?? StringTable.DecodeAndCache(401, 22561, 105);

        public static string CachedString402() => StringTable.Cache[402] ?? StringTable.DecodeAndCache(402, 22666, 35);

        public static string CachedString403() => StringTable.Cache[403] ?? StringTable.DecodeAndCache(403, 22701, 43);

        public static string CachedString404() => StringTable.Cache[404] ?? StringTable.DecodeAndCache(404, 22744, 121);

        public static string CachedString405() => StringTable.Cache[405] ?? StringTable.DecodeAndCache(405, 22865, 25);

        public static string CachedString406() => StringTable.Cache[406] ?? StringTable.DecodeAndCache(406, 22890, 34);

        public static string CachedString407() => StringTable.Cache[407] ?? StringTable.DecodeAndCache(407, 22924, 119);

        public static string CachedString408() => StringTable.Cache[408] ?? StringTable.DecodeAndCache(408, 23043, 17);

        /// <summary>
        /// Bytes 23060 to 23068. The following range starts at 23069.
        /// </summary>
        public static string CachedString409() => StringTable.Cache[409] ?? StringTable.DecodeAndCache(409, 23060, 9);

        public static string CachedString410() => StringTable.Cache[410] ?? StringTable.DecodeAndCache(410, 23069, 21);

        public static string CachedString411() => StringTable.Cache[411] ?? StringTable.DecodeAndCache(411, 23090, 35);

        /// <summary>
        /// Bytes 23125 to 23224. Slot 413 starts at 23125 + 100 = 23225.
        /// </summary>
        public static string CachedString412() => StringTable.Cache[412] ?? StringTable.DecodeAndCache(412, 23125, 100);

        public static string CachedString413() => StringTable.Cache[413] ?? StringTable.DecodeAndCache(413, 23225, 21);

        public static string CachedString414() => StringTable.Cache[414] ?? StringTable.DecodeAndCache(414, 23246, 52);

        public static string CachedString415() => StringTable.Cache[415] ?? StringTable.DecodeAndCache(415, 23298, 92);

        public static string CachedString416() => StringTable.Cache[416] ?? StringTable.DecodeAndCache(416, 23390, 17);

        public static string CachedString417() => StringTable.Cache[417] ?? StringTable.DecodeAndCache(417, 23407, 9);

        public static string CachedString418() => StringTable.Cache[418] ?? StringTable.DecodeAndCache(418, 23416, 11);

        public static string CachedString419() => StringTable.Cache[419] ?? StringTable.DecodeAndCache(419, 23427, 25);

        /// <summary>
        /// Bytes 23452 to 23524. Slot 421 begins at 23525.
        /// </summary>
        public static string CachedString420() => StringTable.Cache[420] ?? StringTable.DecodeAndCache(420, 23452, 73);

        /// <summary>
        /// Bytes 23525 to 23540. The final accessor starts at 23541.
        /// </summary>
        public static string CachedString421() => StringTable.Cache[421] ?? StringTable.DecodeAndCache(421, 23525, 16);

        /// <summary>
        /// The last range covers bytes 23541 to 23561. Its end, 23541 + 21 = 23562, is the smallest
        /// buffer length that lets every accessor decode without throwing, and slot 422 sets the
        /// minimum Cache length of 423.
        /// </summary>
        public static string CachedString422() => StringTable.Cache[422] ?? StringTable.DecodeAndCache(422, 23541, 21);
    }
}
