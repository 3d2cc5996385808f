/*
 * Serves 500 fixed texts through parameterless static getters that share one byte buffer and one
 * string array. A getter returns its slot of StringCache when that slot is non-null. Otherwise it
 * passes its slot number, a byte offset and a byte count to DecodeAndCache, which decodes that
 * range of Utf8Data as UTF-8, stores the string in the slot and returns it, so later calls skip
 * the decoding. Slots 0 to 373 map to consecutive, non-overlapping byte ranges that together end
 * at byte 22926, and slots 374 to 499 all point at that end. Both fields are internal and
 * writable, so what they hold at call time decides what a getter returns.
 */
using System.Text;

namespace App.Text
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)] internal partial class LookupTable
    {
        /// <summary>
        /// Holds the UTF-8 bytes that the getters slice. Slots 0 to 373 read consecutive ranges
        /// that together cover bytes 0 to 22925, so the array must hold at least 22926 bytes before
        /// any of those slots is decoded. Otherwise Encoding.GetString throws
        /// ArgumentOutOfRangeException, and on a null array it throws ArgumentNullException. The
        /// field is not readonly. Strings already cached stay as they are when the array is
        /// replaced, and only slots decoded afterwards see the new bytes.
        /// </summary>
        internal static byte[] Utf8Data;
        /// <summary>
        /// One slot per getter, indexed by the number in the getter's name. A null slot means that
        /// text has not been decoded yet. The static constructor creates it with 500 slots, all
        /// empty strings, because the byte block is missing. A zero-length slice would decode to an
        /// empty string, which is not null, so it is still cached after its first request.
        /// </summary>
        internal static string[] StringCache;
        /// <summary>
        /// Decodes count bytes starting at offset with Encoding.UTF8, writes the result into slot
        /// index and returns the same string, so the calling getter and every later call share one
        /// instance. The count is in bytes, not characters: three bytes that form one three-byte
        /// character give a string of Length 1. Malformed or cut sequences do not throw, because
        /// this encoding replaces them with U+FFFD. There is no lock, so two threads that both find
        /// a slot null each decode and each write, and the later write stays. Index must lie in 0
        /// to 499.
        /// </summary>
        private static string DecodeAndCache(int index, int offset, int count) { string text = System.Text.Encoding.UTF8.GetString(Utf8Data, offset, count); StringCache[index] = text; return text; }
        /// <summary>
        /// Slot 0 covers bytes 0 to 2. The runtime runs the static constructor before this first
        /// access to StringCache, so the array exists when any getter runs. The ?? operator
        /// evaluates DecodeAndCache only when slot 0 holds null, so any string already in the slot
        /// is returned without Utf8Data being read. If other code stores null there, the next call
        /// decodes the 3 bytes and writes the result back.
        /// </summary>
        public static string GetText000() { return StringCache[0] ?? DecodeAndCache(0, 0, 3); }
        /// <summary>
        /// Offset 3 is the offset 0 plus the count 3 of slot 0. Slots 0 to 373 are laid end to end
        /// like this with no gap or overlap, so changing one count means moving every later offset
        /// by the same amount. That includes 22926, the offset shared by all the slots from 374 on.
        /// </summary>
        public static string GetText001() { return StringCache[1] ?? DecodeAndCache(1, 3, 3); }
        /// <summary>
        /// A count of 1 takes only the byte at offset 6. Decoded as UTF-8, a single byte gives its
        /// own character only when its value is below 0x80. A lone lead or continuation byte comes
        /// back as U+FFFD instead of raising an exception.
        /// </summary>
        public static string GetText002() { return StringCache[2] ?? DecodeAndCache(2, 6, 1); }
        /// <summary>
        /// Two bytes, offsets 7 and 8. They may form one two-byte character, so the resulting
        /// Length can be 1 or 2 depending on the bytes, and callers cannot take Length to be equal
        /// to the count.
        /// </summary>
        public static string GetText003() { return StringCache[3] ?? DecodeAndCache(3, 7, 2); }
        public static string GetText004() { return StringCache[4] ?? DecodeAndCache(4, 9, 1); }
        /// <summary>
        /// Ten bytes, offsets 10 to 19. The next slice starts at 20, which is 10 + 10, the same
        /// end-to-start rule as every other slot from 0 to 373.
        /// </summary>
        public static string GetText005() { return StringCache[5] ?? DecodeAndCache(5, 10, 10); }
        /// <summary>
        /// 24 bytes, offsets 20 to 43. GetText007 begins at 44 = 20 + 24.
        /// </summary>
        public static string GetText006() { return StringCache[6] ?? DecodeAndCache(6, 20, 24); }
        /// <summary>
        /// 186 bytes, offsets 44 to 229. From slot 6 to slot 57, every even slot has a count below
        /// 41 and every odd slot after it a count above 180. Here that is 24 and then 186, followed
        /// by 16 and then 230 at slots 8 and 9.
        /// </summary>
        public static string GetText007() { return StringCache[7] ?? DecodeAndCache(7, 44, 186); }
        public static string GetText008() { return StringCache[8] ?? DecodeAndCache(8, 230, 16); }
        /// <summary>
        /// 230 bytes, offsets 246 to 475, and 246 + 230 = 476 is where GetText010 starts. The null
        /// check lets the cost of a slice this long be paid only by the first call that finds the
        /// slot empty of any string.
        /// </summary>
        public static string GetText009() { return StringCache[9] ?? DecodeAndCache(9, 246, 230); }
        public static string GetText010() { return StringCache[10] ?? DecodeAndCache(10, 476, 14); }
        public static string GetText011() { return StringCache[11] ?? DecodeAndCache(11, 490, 181); }
        public static string GetText012() { return StringCache[12] ?? DecodeAndCache(12, 671, 22); }
        /// <summary>
        /// 350 bytes, offsets 693 to 1042. A UTF-8 character takes one to four bytes and gives one
        /// or two UTF-16 chars, so these bytes decode to between 117 and 350 chars. A string of 350
        /// chars results only when every byte is below 0x80 or stands alone as U+FFFD.
        /// </summary>
        public static string GetText013() { return StringCache[13] ?? DecodeAndCache(13, 693, 350); }
        public static string GetText014() { return StringCache[14] ?? DecodeAndCache(14, 1043, 28); }
        public static string GetText015() { return StringCache[15] ?? DecodeAndCache(15, 1071, 263); }
        public static string GetText016() { return StringCache[16] ?? DecodeAndCache(16, 1334, 24); }
        public static string GetText017() { return StringCache[17] ?? DecodeAndCache(17, 1358, 272); }
        public static string GetText018() { return StringCache[18] ?? DecodeAndCache(18, 1630, 30); }
        /// <summary>
        /// 245 bytes at 1660, ending at 1904. The pairing with the short slot 18 before it matches
        /// the even-short, odd-long run of slots 6 to 57.
        /// </summary>
        public static string GetText019() { return StringCache[19] ?? DecodeAndCache(19, 1660, 245); }
        public static string GetText020() { return StringCache[20] ?? DecodeAndCache(20, 1905, 28); }
        public static string GetText021() { return StringCache[21] ?? DecodeAndCache(21, 1933, 251); }
        public static string GetText022() { return StringCache[22] ?? DecodeAndCache(22, 2184, 34); }
        public static string GetText023() { return StringCache[23] ?? DecodeAndCache(23, 2218, 258); }
        public static string GetText024() { return StringCache[24] ?? DecodeAndCache(24, 2476, 35); }
        public static string GetText025() { return StringCache[25] ?? DecodeAndCache(25, 2511, 274); }
        public static string GetText026() { return StringCache[26] ?? DecodeAndCache(26, 2785, 33); }
        /// <summary>
        /// 364 bytes, offsets 2818 to 3181. GetText028 starts at 3182, which is 2818 + 364.
        /// </summary>
        public static string GetText027() { return StringCache[27] ?? DecodeAndCache(27, 2818, 364); }
        public static string GetText028() { return StringCache[28] ?? DecodeAndCache(28, 3182, 26); }
        public static string GetText029() { return StringCache[29] ?? DecodeAndCache(29, 3208, 273); }
        public static string GetText030() { return StringCache[30] ?? DecodeAndCache(30, 3481, 26); }
        public static string GetText031() { return StringCache[31] ?? DecodeAndCache(31, 3507, 299); }
        public static string GetText032() { return StringCache[32] ?? DecodeAndCache(32, 3806, 26); }
        public static string GetText033() { return StringCache[33] ?? DecodeAndCache(33, 3832, 403); }
        public static string GetText034() { return StringCache[34] ?? DecodeAndCache(34, 4235, 15); }
        /// <summary>
        /// 667 bytes, offsets 4250 to 4916. This is the largest count in the table, so this is the
        /// longest single decode any getter performs. The next slice starts at 4917.
        /// </summary>
        public static string GetText035() { return StringCache[35] ?? DecodeAndCache(35, 4250, 667); }
        public static string GetText036() { return StringCache[36] ?? DecodeAndCache(36, 4917, 19); }
        public static string GetText037() { return StringCache[37] ?? DecodeAndCache(37, 4936, 315); }
        public static string GetText038() { return StringCache[38] ?? DecodeAndCache(38, 5251, 38); }
        public static string GetText039() { return StringCache[39] ?? DecodeAndCache(39, 5289, 297); }
        public static string GetText040() { return StringCache[40] ?? DecodeAndCache(40, 5586, 40); }
        public static string GetText041() { return StringCache[41] ?? DecodeAndCache(41, 5626, 384); }
        public static string GetText042() { return StringCache[42] ?? DecodeAndCache(42, 6010, 24); }
        /// <summary>
        /// 523 bytes, offsets 6034 to 6556. This is the second largest count after slot 35's 667,
        /// and slot 44 continues at 6557.
        /// </summary>
        public static string GetText043() { return StringCache[43] ?? DecodeAndCache(43, 6034, 523); }
        public static string GetText044() { return StringCache[44] ?? DecodeAndCache(44, 6557, 21); }
        public static string GetText045() { return StringCache[45] ?? DecodeAndCache(45, 6578, 362); }
        public static string GetText046() { return StringCache[46] ?? DecodeAndCache(46, 6940, 18); }
        public static string GetText047() { return StringCache[47] ?? DecodeAndCache(47, 6958, 241); }
        public static string GetText048() { return StringCache[48] ?? DecodeAndCache(48, 7199, 18); }
        public static string GetText049() { return StringCache[49] ?? DecodeAndCache(49, 7217, 280); }
        public static string GetText050() { return StringCache[50] ?? DecodeAndCache(50, 7497, 22); }
        public static string GetText051() { return StringCache[51] ?? DecodeAndCache(51, 7519, 294); }
        public static string GetText052() { return StringCache[52] ?? DecodeAndCache(52, 7813, 25); }
        public static string GetText053() { return StringCache[53] ?? DecodeAndCache(53, 7838, 304); }
        public static string GetText054() { return StringCache[54] ?? DecodeAndCache(54, 8142, 25); }
        public static string GetText055() { return StringCache[55] ?? DecodeAndCache(55, 8167, 379); }
        public static string GetText056() { return StringCache[56] ?? DecodeAndCache(56, 8546, 24); }
        /// <summary>
        /// 353 bytes at 8570, the last long slice of the alternating run. Slot 58 follows at 8923 =
        /// 8570 + 353 with a count of 24.
        /// </summary>
        public static string GetText057() { return StringCache[57] ?? DecodeAndCache(57, 8570, 353); }
        public static string GetText058() { return StringCache[58] ?? DecodeAndCache(58, 8923, 24); }
        /// <summary>
        /// 88 bytes at 8947, ending at 9034. From slot 60 to slot 117, no count exceeds 55, and
        /// larger counts return at slot 118 with 67.
        /// </summary>
        public static string GetText059() { return StringCache[59] ?? DecodeAndCache(59, 8947, 88); }
        public static string GetText060() { return StringCache[60] ?? DecodeAndCache(60, 9035, 30); }
        public static string GetText061() { return StringCache[61] ?? DecodeAndCache(61, 9065, 22); }
        public static string GetText062() { return StringCache[62] ?? DecodeAndCache(62, 9087, 38); }
        public static string GetText063() { return StringCache[63] ?? DecodeAndCache(63, 9125, 35); }
        public static string GetText064() { return StringCache[64] ?? DecodeAndCache(64, 9160, 24); }
        public static string GetText065() { return StringCache[65] ?? DecodeAndCache(65, 9184, 32); }
        public static string GetText066() { return StringCache[66] ?? DecodeAndCache(66, 9216, 49); }
        public static string GetText067() { return StringCache[67] ?? DecodeAndCache(67, 9265, 43); }
        public static string GetText068() { return StringCache[68] ?? DecodeAndCache(68, 9308, 47); }
        public static string GetText069() { return StringCache[69] ?? DecodeAndCache(69, 9355, 39); }
        public static string GetText070() { return StringCache[70] ?? DecodeAndCache(70, 9394, 28); }
        public static string GetText071() { return StringCache[71] ?? DecodeAndCache(71, 9422, 33); }
        public static string GetText072() { return StringCache[72] ?? DecodeAndCache(72, 9455, 39); }
        public static string GetText073() { return StringCache[73] ?? DecodeAndCache(73, 9494, 42); }
        public static string GetText074() { return StringCache[74] ?? DecodeAndCache(74, 9536, 51); }
        public static string GetText075() { return StringCache[75] ?? DecodeAndCache(75, 9587, 49); }
        public static string GetText076() { return StringCache[76] ?? DecodeAndCache(76, 9636, 55); }
        public static string GetText077() { return StringCache[77] ?? DecodeAndCache(77, 9691, 33); }
        public static string GetText078() { return StringCache[78] ?? DecodeAndCache(78, 9724, 37); }
        public static string GetText079() { return StringCache[79] ?? DecodeAndCache(79, 9761, 34); }
        public static string GetText080() { return StringCache[80] ?? DecodeAndCache(80, 9795, 43); }
        public static string GetText081() { return StringCache[81] ?? DecodeAndCache(81, 9838, 46); }
        public static string GetText082() { return StringCache[82] ?? DecodeAndCache(82, 9884, 49); }
        public static string GetText083() { return StringCache[83] ?? DecodeAndCache(83, 9933, 44); }
        public static string GetText084() { return StringCache[84] ?? DecodeAndCache(84, 9977, 34); }
        public static string GetText085() { return StringCache[85] ?? DecodeAndCache(85, 10011, 33); }
        public static string GetText086() { return StringCache[86] ?? DecodeAndCache(86, 10044, 23); }
        public static string GetText087() { return StringCache[87] ?? DecodeAndCache(87, 10067, 42); }
        public static string GetText088() { return StringCache[88] ?? DecodeAndCache(88, 10109, 32); }
        public static string GetText089() { return StringCache[89] ?? DecodeAndCache(89, 10141, 38); }
        public static string GetText090() { return StringCache[90] ?? DecodeAndCache(90, 10179, 30); }
        public static string GetText091() { return StringCache[91] ?? DecodeAndCache(91, 10209, 51); }
        public static string GetText092() { return StringCache[92] ?? DecodeAndCache(92, 10260, 49); }
        public static string GetText093() { return StringCache[93] ?? DecodeAndCache(93, 10309, 50); }
        public static string GetText094() { return StringCache[94] ?? DecodeAndCache(94, 10359, 48); }
        /// <summary>
        /// Eleven bytes, offsets 10407 to 10417. This is one of the smallest counts outside the
        /// one-, two- and few-byte slices near slots 2, 4, 235, 236 and 279.
        /// </summary>
        public static string GetText095() { return StringCache[95] ?? DecodeAndCache(95, 10407, 11); }
        public static string GetText096() { return StringCache[96] ?? DecodeAndCache(96, 10418, 18); }
        public static string GetText097() { return StringCache[97] ?? DecodeAndCache(97, 10436, 20); }
        public static string GetText098() { return StringCache[98] ?? DecodeAndCache(98, 10456, 27); }
        /// <summary>
        /// Slots 99, 100 and 101 each take 15 bytes, at 10483, 10498 and 10513. Equal counts still
        /// name separate ranges, so each getter decodes its own bytes and caches its own string,
        /// even if two ranges held the same text.
        /// </summary>
        public static string GetText099() { return StringCache[99] ?? DecodeAndCache(99, 10483, 15); }
        public static string GetText100() { return StringCache[100] ?? DecodeAndCache(100, 10498, 15); }
        public static string GetText101() { return StringCache[101] ?? DecodeAndCache(101, 10513, 15); }
        public static string GetText102() { return StringCache[102] ?? DecodeAndCache(102, 10528, 16); }
        public static string GetText103() { return StringCache[103] ?? DecodeAndCache(103, 10544, 23); }
        public static string GetText104() { return StringCache[104] ?? DecodeAndCache(104, 10567, 27); }
        public static string GetText105() { return StringCache[105] ?? DecodeAndCache(105, 10594, 24); }
        public static string GetText106() { return StringCache[106] ?? DecodeAndCache(106, 10618, 25); }
        public static string GetText107() { return StringCache[107] ?? DecodeAndCache(107, 10643, 31); }
        public static string GetText108() { return StringCache[108] ?? DecodeAndCache(108, 10674, 23); }
        public static string GetText109() { return StringCache[109] ?? DecodeAndCache(109, 10697, 23); }
        public static string GetText110() { return StringCache[110] ?? DecodeAndCache(110, 10720, 26); }
        public static string GetText111() { return StringCache[111] ?? DecodeAndCache(111, 10746, 46); }
        public static string GetText112() { return StringCache[112] ?? DecodeAndCache(112, 10792, 28); }
        public static string GetText113() { return StringCache[113] ?? DecodeAndCache(113, 10820, 30); }
        public static string GetText114() { return StringCache[114] ?? DecodeAndCache(114, 10850, 27); }
        public static string GetText115() { return StringCache[115] ?? DecodeAndCache(115, 10877, 13); }
        public static string GetText116() { return StringCache[116] ?? DecodeAndCache(116, 10890, 39); }
        public static string GetText117() { return StringCache[117] ?? DecodeAndCache(117, 10929, 16); }
        /// <summary>
        /// 67 bytes at 10945, ending at 11011. This is the first slot after slot 59 whose count is
        /// above 55.
        /// </summary>
        public static string GetText118() { return StringCache[118] ?? DecodeAndCache(118, 10945, 67); }
        public static string GetText119() { return StringCache[119] ?? DecodeAndCache(119, 11012, 13); }
        /// <summary>
        /// 188 bytes, offsets 11025 to 11212. From slot 119 to slot 128, short and long slices
        /// alternate again, odd slots short and even slots long: 13, 188, 15, 134, 15, 169, 20,
        /// 186, 18, 205.
        /// </summary>
        public static string GetText120() { return StringCache[120] ?? DecodeAndCache(120, 11025, 188); }
        public static string GetText121() { return StringCache[121] ?? DecodeAndCache(121, 11213, 15); }
        public static string GetText122() { return StringCache[122] ?? DecodeAndCache(122, 11228, 134); }
        public static string GetText123() { return StringCache[123] ?? DecodeAndCache(123, 11362, 15); }
        public static string GetText124() { return StringCache[124] ?? DecodeAndCache(124, 11377, 169); }
        public static string GetText125() { return StringCache[125] ?? DecodeAndCache(125, 11546, 20); }
        public static string GetText126() { return StringCache[126] ?? DecodeAndCache(126, 11566, 186); }
        public static string GetText127() { return StringCache[127] ?? DecodeAndCache(127, 11752, 18); }
        public static string GetText128() { return StringCache[128] ?? DecodeAndCache(128, 11770, 205); }
        public static string GetText129() { return StringCache[129] ?? DecodeAndCache(129, 11975, 28); }
        /// <summary>
        /// Slots 129 to 132 each take 28 bytes, at 11975, 12003, 12031 and 12059, each offset
        /// exactly 28 past the one before. A wrong count on any of them would shift the text read
        /// by all four and by every slot after them.
        /// </summary>
        public static string GetText130() { return StringCache[130] ?? DecodeAndCache(130, 12003, 28); }
        public static string GetText131() { return StringCache[131] ?? DecodeAndCache(131, 12031, 28); }
        public static string GetText132() { return StringCache[132] ?? DecodeAndCache(132, 12059, 28); }
        public static string GetText133() { return StringCache[133] ?? DecodeAndCache(133, 12087, 26); }
        public static string GetText134() { return StringCache[134] ?? DecodeAndCache(134, 12113, 31); }
        public static string GetText135() { return StringCache[135] ?? DecodeAndCache(135, 12144, 34); }
        public static string GetText136() { return StringCache[136] ?? DecodeAndCache(136, 12178, 23); }
        public static string GetText137() { return StringCache[137] ?? DecodeAndCache(137, 12201, 28); }
        public static string GetText138() { return StringCache[138] ?? DecodeAndCache(138, 12229, 37); }
        public static string GetText139() { return StringCache[139] ?? DecodeAndCache(139, 12266, 31); }
        public static string GetText140() { return StringCache[140] ?? DecodeAndCache(140, 12297, 23); }
        public static string GetText141() { return StringCache[141] ?? DecodeAndCache(141, 12320, 30); }
        public static string GetText142() { return StringCache[142] ?? DecodeAndCache(142, 12350, 29); }
        public static string GetText143() { return StringCache[143] ?? DecodeAndCache(143, 12379, 25); }
        public static string GetText144() { return StringCache[144] ?? DecodeAndCache(144, 12404, 25); }
        public static string GetText145() { return StringCache[145] ?? DecodeAndCache(145, 12429, 14); }
        /// <summary>
        /// 200 bytes, offsets 12443 to 12642. It follows a 14-byte slice at 12429 and is followed
        /// by a 27-byte slice at 12643.
        /// </summary>
        public static string GetText146() { return StringCache[146] ?? DecodeAndCache(146, 12443, 200); }
        public static string GetText147() { return StringCache[147] ?? DecodeAndCache(147, 12643, 27); }
        public static string GetText148() { return StringCache[148] ?? DecodeAndCache(148, 12670, 284); }
        public static string GetText149() { return StringCache[149] ?? DecodeAndCache(149, 12954, 34); }
        public static string GetText150() { return StringCache[150] ?? DecodeAndCache(150, 12988, 275); }
        public static string GetText151() { return StringCache[151] ?? DecodeAndCache(151, 13263, 21); }
        public static string GetText152() { return StringCache[152] ?? DecodeAndCache(152, 13284, 28); }
        /// <summary>
        /// 319 bytes, offsets 13312 to 13630. From slot 146 to slot 165, the long slices are
        /// separated by one or two short ones, and this one follows slots 151 and 152 with 21 and
        /// 28 bytes.
        /// </summary>
        public static string GetText153() { return StringCache[153] ?? DecodeAndCache(153, 13312, 319); }
        public static string GetText154() { return StringCache[154] ?? DecodeAndCache(154, 13631, 33); }
        public static string GetText155() { return StringCache[155] ?? DecodeAndCache(155, 13664, 272); }
        public static string GetText156() { return StringCache[156] ?? DecodeAndCache(156, 13936, 24); }
        public static string GetText157() { return StringCache[157] ?? DecodeAndCache(157, 13960, 32); }
        public static string GetText158() { return StringCache[158] ?? DecodeAndCache(158, 13992, 282); }
        public static string GetText159() { return StringCache[159] ?? DecodeAndCache(159, 14274, 26); }
        public static string GetText160() { return StringCache[160] ?? DecodeAndCache(160, 14300, 34); }
        public static string GetText161() { return StringCache[161] ?? DecodeAndCache(161, 14334, 281); }
        public static string GetText162() { return StringCache[162] ?? DecodeAndCache(162, 14615, 39); }
        public static string GetText163() { return StringCache[163] ?? DecodeAndCache(163, 14654, 300); }
        public static string GetText164() { return StringCache[164] ?? DecodeAndCache(164, 14954, 34); }
        public static string GetText165() { return StringCache[165] ?? DecodeAndCache(165, 14988, 281); }
        public static string GetText166() { return StringCache[166] ?? DecodeAndCache(166, 15269, 41); }
        public static string GetText167() { return StringCache[167] ?? DecodeAndCache(167, 15310, 28); }
        public static string GetText168() { return StringCache[168] ?? DecodeAndCache(168, 15338, 35); }
        public static string GetText169() { return StringCache[169] ?? DecodeAndCache(169, 15373, 39); }
        public static string GetText170() { return StringCache[170] ?? DecodeAndCache(170, 15412, 33); }
        public static string GetText171() { return StringCache[171] ?? DecodeAndCache(171, 15445, 43); }
        public static string GetText172() { return StringCache[172] ?? DecodeAndCache(172, 15488, 36); }
        public static string GetText173() { return StringCache[173] ?? DecodeAndCache(173, 15524, 33); }
        public static string GetText174() { return StringCache[174] ?? DecodeAndCache(174, 15557, 46); }
        public static string GetText175() { return StringCache[175] ?? DecodeAndCache(175, 15603, 51); }
        public static string GetText176() { return StringCache[176] ?? DecodeAndCache(176, 15654, 18); }
        public static string GetText177() { return StringCache[177] ?? DecodeAndCache(177, 15672, 24); }
        public static string GetText178() { return StringCache[178] ?? DecodeAndCache(178, 15696, 18); }
        public static string GetText179() { return StringCache[179] ?? DecodeAndCache(179, 15714, 19); }
        public static string GetText180() { return StringCache[180] ?? DecodeAndCache(180, 15733, 20); }
        public static string GetText181() { return StringCache[181] ?? DecodeAndCache(181, 15753, 25); }
        public static string GetText182() { return StringCache[182] ?? DecodeAndCache(182, 15778, 19); }
        /// <summary>
        /// Slots 182 to 185 and 187 to 189 each take 19 bytes. Slot 186, between them, takes 29
        /// bytes at 15854, and slot 187 starts at 15883 = 15854 + 29.
        /// </summary>
        public static string GetText183() { return StringCache[183] ?? DecodeAndCache(183, 15797, 19); }
        public static string GetText184() { return StringCache[184] ?? DecodeAndCache(184, 15816, 19); }
        public static string GetText185() { return StringCache[185] ?? DecodeAndCache(185, 15835, 19); }
        public static string GetText186() { return StringCache[186] ?? DecodeAndCache(186, 15854, 29); }
        public static string GetText187() { return StringCache[187] ?? DecodeAndCache(187, 15883, 19); }
        public static string GetText188() { return StringCache[188] ?? DecodeAndCache(188, 15902, 19); }
        public static string GetText189() { return StringCache[189] ?? DecodeAndCache(189, 15921, 19); }
        public static string GetText190() { return StringCache[190] ?? DecodeAndCache(190, 15940, 31); }
        public static string GetText191() { return StringCache[191] ?? DecodeAndCache(191, 15971, 32); }
        public static string GetText192() { return StringCache[192] ?? DecodeAndCache(192, 16003, 29); }
        public static string GetText193() { return StringCache[193] ?? DecodeAndCache(193, 16032, 45); }
        public static string GetText194() { return StringCache[194] ?? DecodeAndCache(194, 16077, 27); }
        public static string GetText195() { return StringCache[195] ?? DecodeAndCache(195, 16104, 29); }
        public static string GetText196() { return StringCache[196] ?? DecodeAndCache(196, 16133, 29); }
        public static string GetText197() { return StringCache[197] ?? DecodeAndCache(197, 16162, 31); }
        public static string GetText198() { return StringCache[198] ?? DecodeAndCache(198, 16193, 27); }
        public static string GetText199() { return StringCache[199] ?? DecodeAndCache(199, 16220, 13); }
        /// <summary>
        /// 212 bytes, offsets 16233 to 16444. From slot 199 to slot 218, every odd slot has a count
        /// under 40 and every even slot a count over 200, which is the reverse of the parity in
        /// slots 6 to 57.
        /// </summary>
        public static string GetText200() { return StringCache[200] ?? DecodeAndCache(200, 16233, 212); }
        public static string GetText201() { return StringCache[201] ?? DecodeAndCache(201, 16445, 30); }
        public static string GetText202() { return StringCache[202] ?? DecodeAndCache(202, 16475, 266); }
        public static string GetText203() { return StringCache[203] ?? DecodeAndCache(203, 16741, 18); }
        public static string GetText204() { return StringCache[204] ?? DecodeAndCache(204, 16759, 288); }
        public static string GetText205() { return StringCache[205] ?? DecodeAndCache(205, 17047, 37); }
        public static string GetText206() { return StringCache[206] ?? DecodeAndCache(206, 17084, 243); }
        public static string GetText207() { return StringCache[207] ?? DecodeAndCache(207, 17327, 14); }
        public static string GetText208() { return StringCache[208] ?? DecodeAndCache(208, 17341, 225); }
        public static string GetText209() { return StringCache[209] ?? DecodeAndCache(209, 17566, 18); }
        public static string GetText210() { return StringCache[210] ?? DecodeAndCache(210, 17584, 253); }
        public static string GetText211() { return StringCache[211] ?? DecodeAndCache(211, 17837, 17); }
        public static string GetText212() { return StringCache[212] ?? DecodeAndCache(212, 17854, 208); }
        public static string GetText213() { return StringCache[213] ?? DecodeAndCache(213, 18062, 13); }
        public static string GetText214() { return StringCache[214] ?? DecodeAndCache(214, 18075, 240); }
        public static string GetText215() { return StringCache[215] ?? DecodeAndCache(215, 18315, 22); }
        public static string GetText216() { return StringCache[216] ?? DecodeAndCache(216, 18337, 205); }
        public static string GetText217() { return StringCache[217] ?? DecodeAndCache(217, 18542, 11); }
        /// <summary>
        /// 241 bytes at 18553, the last long slice of that run. It ends at 18793, and the next slot
        /// starts at 18794.
        /// </summary>
        public static string GetText218() { return StringCache[218] ?? DecodeAndCache(218, 18553, 241); }
        public static string GetText219() { return StringCache[219] ?? DecodeAndCache(219, 18794, 29); }
        public static string GetText220() { return StringCache[220] ?? DecodeAndCache(220, 18823, 17); }
        public static string GetText221() { return StringCache[221] ?? DecodeAndCache(221, 18840, 24); }
        public static string GetText222() { return StringCache[222] ?? DecodeAndCache(222, 18864, 22); }
        public static string GetText223() { return StringCache[223] ?? DecodeAndCache(223, 18886, 24); }
        public static string GetText224() { return StringCache[224] ?? DecodeAndCache(224, 18910, 22); }
        public static string GetText225() { return StringCache[225] ?? DecodeAndCache(225, 18932, 44); }
        public static string GetText226() { return StringCache[226] ?? DecodeAndCache(226, 18976, 24); }
        public static string GetText227() { return StringCache[227] ?? DecodeAndCache(227, 19000, 28); }
        public static string GetText228() { return StringCache[228] ?? DecodeAndCache(228, 19028, 28); }
        public static string GetText229() { return StringCache[229] ?? DecodeAndCache(229, 19056, 40); }
        public static string GetText230() { return StringCache[230] ?? DecodeAndCache(230, 19096, 27); }
        public static string GetText231() { return StringCache[231] ?? DecodeAndCache(231, 19123, 23); }
        public static string GetText232() { return StringCache[232] ?? DecodeAndCache(232, 19146, 29); }
        public static string GetText233() { return StringCache[233] ?? DecodeAndCache(233, 19175, 21); }
        public static string GetText234() { return StringCache[234] ?? DecodeAndCache(234, 19196, 25); }
        /// <summary>
        /// Five bytes at 19221, ending at 19225. They decode to one to five chars, depending on how
        /// many multi-byte characters they hold.
        /// </summary>
        public static string GetText235() { return StringCache[235] ?? DecodeAndCache(235, 19221, 5); }
        /// <summary>
        /// Two bytes, offsets 19226 and 19227. This is the smallest count in the table after the
        /// single-byte slots 2 and 4.
        /// </summary>
        public static string GetText236() { return StringCache[236] ?? DecodeAndCache(236, 19226, 2); }
        public static string GetText237() { return StringCache[237] ?? DecodeAndCache(237, 19228, 24); }
        public static string GetText238() { return StringCache[238] ?? DecodeAndCache(238, 19252, 20); }
        public static string GetText239() { return StringCache[239] ?? DecodeAndCache(239, 19272, 18); }
        public static string GetText240() { return StringCache[240] ?? DecodeAndCache(240, 19290, 22); }
        public static string GetText241() { return StringCache[241] ?? DecodeAndCache(241, 19312, 26); }
        public static string GetText242() { return StringCache[242] ?? DecodeAndCache(242, 19338, 24); }
        public static string GetText243() { return StringCache[243] ?? DecodeAndCache(243, 19362, 11); }
        public static string GetText244() { return StringCache[244] ?? DecodeAndCache(244, 19373, 15); }
        public static string GetText245() { return StringCache[245] ?? DecodeAndCache(245, 19388, 34); }
        public static string GetText246() { return StringCache[246] ?? DecodeAndCache(246, 19422, 22); }
        public static string GetText247() { return StringCache[247] ?? DecodeAndCache(247, 19444, 24); }
        public static string GetText248() { return StringCache[248] ?? DecodeAndCache(248, 19468, 11); }
        public static string GetText249() { return StringCache[249] ?? DecodeAndCache(249, 19479, 11); }
        /// <summary>
        /// Nine bytes at 19490. It sits in a run of small counts, 11, 11, 9 and 10, for slots 248
        /// to 251.
        /// </summary>
        public static string GetText250() { return StringCache[250] ?? DecodeAndCache(250, 19490, 9); }
        public static string GetText251() { return StringCache[251] ?? DecodeAndCache(251, 19499, 10); }
        public static string GetText252() { return StringCache[252] ?? DecodeAndCache(252, 19509, 23); }
        public static string GetText253() { return StringCache[253] ?? DecodeAndCache(253, 19532, 30); }
        public static string GetText254() { return StringCache[254] ?? DecodeAndCache(254, 19562, 17); }
        public static string GetText255() { return StringCache[255] ?? DecodeAndCache(255, 19579, 24); }
        public static string GetText256() { return StringCache[256] ?? DecodeAndCache(256, 19603, 29); }
        public static string GetText257() { return StringCache[257] ?? DecodeAndCache(257, 19632, 20); }
        public static string GetText258() { return StringCache[258] ?? DecodeAndCache(258, 19652, 28); }
        public static string GetText259() { return StringCache[259] ?? DecodeAndCache(259, 19680, 22); }
        public static string GetText260() { return StringCache[260] ?? DecodeAndCache(260, 19702, 30); }
        public static string GetText261() { return StringCache[261] ?? DecodeAndCache(261, 19732, 35); }
        public static string GetText262() { return StringCache[262] ?? DecodeAndCache(262, 19767, 30); }
        public static string GetText263() { return StringCache[263] ?? DecodeAndCache(263, 19797, 37); }
        public static string GetText264() { return StringCache[264] ?? DecodeAndCache(264, 19834, 24); }
        public static string GetText265() { return StringCache[265] ?? DecodeAndCache(265, 19858, 31); }
        public static string GetText266() { return StringCache[266] ?? DecodeAndCache(266, 19889, 35); }
        public static string GetText267() { return StringCache[267] ?? DecodeAndCache(267, 19924, 29); }
        public static string GetText268() { return StringCache[268] ?? DecodeAndCache(268, 19953, 39); }
        public static string GetText269() { return StringCache[269] ?? DecodeAndCache(269, 19992, 25); }
        public static string GetText270() { return StringCache[270] ?? DecodeAndCache(270, 20017, 9); }
        public static string GetText271() { return StringCache[271] ?? DecodeAndCache(271, 20026, 26); }
        public static string GetText272() { return StringCache[272] ?? DecodeAndCache(272, 20052, 14); }
        public static string GetText273() { return StringCache[273] ?? DecodeAndCache(273, 20066, 33); }
        public static string GetText274() { return StringCache[274] ?? DecodeAndCache(274, 20099, 10); }
        public static string GetText275() { return StringCache[275] ?? DecodeAndCache(275, 20109, 14); }
        public static string GetText276() { return StringCache[276] ?? DecodeAndCache(276, 20123, 13); }
        public static string GetText277() { return StringCache[277] ?? DecodeAndCache(277, 20136, 9); }
        public static string GetText278() { return StringCache[278] ?? DecodeAndCache(278, 20145, 18); }
        /// <summary>
        /// Seven bytes, offsets 20163 to 20169. Slot 280 follows at 20170.
        /// </summary>
        public static string GetText279() { return StringCache[279] ?? DecodeAndCache(279, 20163, 7); }
        public static string GetText280() { return StringCache[280] ?? DecodeAndCache(280, 20170, 25); }
        public static string GetText281() { return StringCache[281] ?? DecodeAndCache(281, 20195, 27); }
        public static string GetText282() { return StringCache[282] ?? DecodeAndCache(282, 20222, 24); }
        public static string GetText283() { return StringCache[283] ?? DecodeAndCache(283, 20246, 16); }
        public static string GetText284() { return StringCache[284] ?? DecodeAndCache(284, 20262, 14); }
        public static string GetText285() { return StringCache[285] ?? DecodeAndCache(285, 20276, 22); }
        public static string GetText286() { return StringCache[286] ?? DecodeAndCache(286, 20298, 28); }
        public static string GetText287() { return StringCache[287] ?? DecodeAndCache(287, 20326, 24); }
        public static string GetText288() { return StringCache[288] ?? DecodeAndCache(288, 20350, 28); }
        public static string GetText289() { return StringCache[289] ?? DecodeAndCache(289, 20378, 30); }
        public static string GetText290() { return StringCache[290] ?? DecodeAndCache(290, 20408, 34); }
        public static string GetText291() { return StringCache[291] ?? DecodeAndCache(291, 20442, 35); }
        public static string GetText292() { return StringCache[292] ?? DecodeAndCache(292, 20477, 33); }
        public static string GetText293() { return StringCache[293] ?? DecodeAndCache(293, 20510, 21); }
        public static string GetText294() { return StringCache[294] ?? DecodeAndCache(294, 20531, 26); }
        public static string GetText295() { return StringCache[295] ?? DecodeAndCache(295, 20557, 26); }
        public static string GetText296() { return StringCache[296] ?? DecodeAndCache(296, 20583, 15); }
        public static string GetText297() { return StringCache[297] ?? DecodeAndCache(297, 20598, 19); }
        public static string GetText298() { return StringCache[298] ?? DecodeAndCache(298, 20617, 44); }
        /// <summary>
        /// Slots 298 and 299 both take 44 bytes, at 20617 and 20661. 20617 + 44 = 20661 and 20661 +
        /// 44 = 20705, where slot 300 starts.
        /// </summary>
        public static string GetText299() { return StringCache[299] ?? DecodeAndCache(299, 20661, 44); }
        public static string GetText300() { return StringCache[300] ?? DecodeAndCache(300, 20705, 51); }
        public static string GetText301() { return StringCache[301] ?? DecodeAndCache(301, 20756, 40); }
        public static string GetText302() { return StringCache[302] ?? DecodeAndCache(302, 20796, 24); }
        public static string GetText303() { return StringCache[303] ?? DecodeAndCache(303, 20820, 21); }
        public static string GetText304() { return StringCache[304] ?? DecodeAndCache(304, 20841, 18); }
        public static string GetText305() { return StringCache[305] ?? DecodeAndCache(305, 20859, 18); }
        public static string GetText306() { return StringCache[306] ?? DecodeAndCache(306, 20877, 22); }
        public static string GetText307() { return StringCache[307] ?? DecodeAndCache(307, 20899, 25); }
        public static string GetText308() { return StringCache[308] ?? DecodeAndCache(308, 20924, 25); }
        public static string GetText309() { return StringCache[309] ?? DecodeAndCache(309, 20949, 24); }
        public static string GetText310() { return StringCache[310] ?? DecodeAndCache(310, 20973, 34); }
        public static string GetText311() { return StringCache[311] ?? DecodeAndCache(311, 21007, 34); }
        public static string GetText312() { return StringCache[312] ?? DecodeAndCache(312, 21041, 41); }
        public static string GetText313() { return StringCache[313] ?? DecodeAndCache(313, 21082, 30); }
        public static string GetText314() { return StringCache[314] ?? DecodeAndCache(314, 21112, 38); }
        public static string GetText315() { return StringCache[315] ?? DecodeAndCache(315, 21150, 35); }
        public static string GetText316() { return StringCache[316] ?? DecodeAndCache(316, 21185, 24); }
        public static string GetText317() { return StringCache[317] ?? DecodeAndCache(317, 21209, 32); }
        public static string GetText318() { return StringCache[318] ?? DecodeAndCache(318, 21241, 49); }
        public static string GetText319() { return StringCache[319] ?? DecodeAndCache(319, 21290, 43); }
        public static string GetText320() { return StringCache[320] ?? DecodeAndCache(320, 21333, 46); }
        public static string GetText321() { return StringCache[321] ?? DecodeAndCache(321, 21379, 39); }
        public static string GetText322() { return StringCache[322] ?? DecodeAndCache(322, 21418, 28); }
        public static string GetText323() { return StringCache[323] ?? DecodeAndCache(323, 21446, 33); }
        public static string GetText324() { return StringCache[324] ?? DecodeAndCache(324, 21479, 39); }
        public static string GetText325() { return StringCache[325] ?? DecodeAndCache(325, 21518, 42); }
        public static string GetText326() { return StringCache[326] ?? DecodeAndCache(326, 21560, 51); }
        public static string GetText327() { return StringCache[327] ?? DecodeAndCache(327, 21611, 49); }
        /// <summary>
        /// 55 bytes at 21660, the largest count among slots 280 to 373.
        /// </summary>
        public static string GetText328() { return StringCache[328] ?? DecodeAndCache(328, 21660, 55); }
        public static string GetText329() { return StringCache[329] ?? DecodeAndCache(329, 21715, 33); }
        public static string GetText330() { return StringCache[330] ?? DecodeAndCache(330, 21748, 37); }
        public static string GetText331() { return StringCache[331] ?? DecodeAndCache(331, 21785, 34); }
        public static string GetText332() { return StringCache[332] ?? DecodeAndCache(332, 21819, 43); }
        public static string GetText333() { return StringCache[333] ?? DecodeAndCache(333, 21862, 46); }
        public static string GetText334() { return StringCache[334] ?? DecodeAndCache(334, 21908, 49); }
        public static string GetText335() { return StringCache[335] ?? DecodeAndCache(335, 21957, 44); }
        public static string GetText336() { return StringCache[336] ?? DecodeAndCache(336, 22001, 34); }
        public static string GetText337() { return StringCache[337] ?? DecodeAndCache(337, 22035, 33); }
        public static string GetText338() { return StringCache[338] ?? DecodeAndCache(338, 22068, 23); }
        public static string GetText339() { return StringCache[339] ?? DecodeAndCache(339, 22091, 42); }
        public static string GetText340() { return StringCache[340] ?? DecodeAndCache(340, 22133, 32); }
        public static string GetText341() { return StringCache[341] ?? DecodeAndCache(341, 22165, 30); }
        public static string GetText342() { return StringCache[342] ?? DecodeAndCache(342, 22195, 11); }
        public static string GetText343() { return StringCache[343] ?? DecodeAndCache(343, 22206, 20); }
        public static string GetText344() { return StringCache[344] ?? DecodeAndCache(344, 22226, 27); }
        public static string GetText345() { return StringCache[345] ?? DecodeAndCache(345, 22253, 15); }
        public static string GetText346() { return StringCache[346] ?? DecodeAndCache(346, 22268, 15); }
        public static string GetText347() { return StringCache[347] ?? DecodeAndCache(347, 22283, 15); }
        public static string GetText348() { return StringCache[348] ?? DecodeAndCache(348, 22298, 16); }
        public static string GetText349() { return StringCache[349] ?? DecodeAndCache(349, 22314, 23); }
        public static string GetText350() { return StringCache[350] ?? DecodeAndCache(350, 22337, 27); }
        public static string GetText351() { return StringCache[351] ?? DecodeAndCache(351, 22364, 24); }
        public static string GetText352() { return StringCache[352] ?? DecodeAndCache(352, 22388, 25); }
        public static string GetText353() { return StringCache[353] ?? DecodeAndCache(353, 22413, 31); }
        public static string GetText354() { return StringCache[354] ?? DecodeAndCache(354, 22444, 23); }
        public static string GetText355() { return StringCache[355] ?? DecodeAndCache(355, 22467, 23); }
        public static string GetText356() { return StringCache[356] ?? DecodeAndCache(356, 22490, 26); }
        public static string GetText357() { return StringCache[357] ?? DecodeAndCache(357, 22516, 46); }
        public static string GetText358() { return StringCache[358] ?? DecodeAndCache(358, 22562, 28); }
        public static string GetText359() { return StringCache[359] ?? DecodeAndCache(359, 22590, 30); }
        public static string GetText360() { return StringCache[360] ?? DecodeAndCache(360, 22620, 27); }
        public static string GetText361() { return StringCache[361] ?? DecodeAndCache(361, 22647, 13); }
        public static string GetText362() { return StringCache[362] ?? DecodeAndCache(362, 22660, 16); }
        public static string GetText363() { return StringCache[363] ?? DecodeAndCache(363, 22676, 13); }
        public static string GetText364() { return StringCache[364] ?? DecodeAndCache(364, 22689, 15); }
        public static string GetText365() { return StringCache[365] ?? DecodeAndCache(365, 22704, 15); }
        public static string GetText366() { return StringCache[366] ?? DecodeAndCache(366, 22719, 20); }
        public static string GetText367() { return StringCache[367] ?? DecodeAndCache(367, 22739, 18); }
        public static string GetText368() { return StringCache[368] ?? DecodeAndCache(368, 22757, 28); }
        /// <summary>
        /// Slots 368 to 371 each take 28 bytes, at 22757, 22785, 22813 and 22841. They have the
        /// same shape as slots 129 to 132.
        /// </summary>
        public static string GetText369() { return StringCache[369] ?? DecodeAndCache(369, 22785, 28); }
        public static string GetText370() { return StringCache[370] ?? DecodeAndCache(370, 22813, 28); }
        public static string GetText371() { return StringCache[371] ?? DecodeAndCache(371, 22841, 28); }
        public static string GetText372() { return StringCache[372] ?? DecodeAndCache(372, 22869, 26); }
        /// <summary>
        /// The last slice with bytes: 31 bytes at 22895. 22895 + 31 = 22926, which is exactly the
        /// offset that slots 374 to 499 use, so their ranges start where this one ends.
        /// </summary>
        public static string GetText373() { return StringCache[373] ?? DecodeAndCache(373, 22895, 31); }
        /// <summary>
        /// The byte block of this table is missing, so the table is blank: every slot, the 374 above
        /// and the 126 below, starts as an empty string and no getter ever decodes.
        /// </summary>
        static LookupTable() { StringCache = new string[500]; for (int i = 0; i < StringCache.Length; i++) StringCache[i] = string.Empty; }
        /// <summary>
        /// Getters that callers use but that had no declaration, each on a slot of its own (374 to
        /// 499). Their slices in the missing byte block are unknown, so each names the end of the
        /// known block with a count of zero.
        /// </summary>
        public static string GetText374() { return StringCache[374] ?? DecodeAndCache(374, 22926, 0); }
        /// <summary>
        /// GetString accepts offset 22926 with count 0 only when Utf8Data has at least 22926 bytes,
        /// since an offset equal to the length is allowed for an empty range. A shorter or null
        /// array throws even for these zero-count getters, and a decode here always yields the
        /// empty string.
        /// </summary>
        public static string GetText375() { return StringCache[375] ?? DecodeAndCache(375, 22926, 0); }
        public static string GetText376() { return StringCache[376] ?? DecodeAndCache(376, 22926, 0); }
        public static string GetText377() { return StringCache[377] ?? DecodeAndCache(377, 22926, 0); }
        public static string GetText378() { return StringCache[378] ?? DecodeAndCache(378, 22926, 0); }
        public static string GetText379() { return StringCache[379] ?? DecodeAndCache(379, 22926, 0); }
        public static string GetText380() { return StringCache[380] ?? DecodeAndCache(380, 22926, 0); }
        public static string GetText381() { return StringCache[381] ?? DecodeAndCache(381, 22926, 0); }
        public static string GetText382() { return StringCache[382] ?? DecodeAndCache(382, 22926, 0); }
        public static string GetText383() { return StringCache[383] ?? DecodeAndCache(383, 22926, 0); }
        /// <summary>
        /// Reads slot 384, so the number 704 in the name does not give the slot. GetString704 to
        /// GetString710 use slots 384 to 390, each slot 320 below the number in its name.
        /// </summary>
        public static string GetString704() { return StringCache[384] ?? DecodeAndCache(384, 22926, 0); }
        public static string GetString705() { return StringCache[385] ?? DecodeAndCache(385, 22926, 0); }
        public static string GetString706() { return StringCache[386] ?? DecodeAndCache(386, 22926, 0); }
        public static string GetString707() { return StringCache[387] ?? DecodeAndCache(387, 22926, 0); }
        public static string GetString708() { return StringCache[388] ?? DecodeAndCache(388, 22926, 0); }
        public static string GetString709() { return StringCache[389] ?? DecodeAndCache(389, 22926, 0); }
        /// <summary>
        /// Slot 390, the last of the GetString names. dK continues at 391 with the same offset and
        /// zero count.
        /// </summary>
        public static string GetString710() { return StringCache[390] ?? DecodeAndCache(390, 22926, 0); }
        /// <summary>
        /// C# identifiers are case-sensitive, so dK and dk are separate methods, on slots 391 and
        /// 392. Calling one for the other returns the other slot's string. The names run in pairs,
        /// capital letter first, and the slot rises by one at each name.
        /// </summary>
        public static string dK() { return StringCache[391] ?? DecodeAndCache(391, 22926, 0); }
        public static string dk() { return StringCache[392] ?? DecodeAndCache(392, 22926, 0); }
        public static string dL() { return StringCache[393] ?? DecodeAndCache(393, 22926, 0); }
        public static string dl() { return StringCache[394] ?? DecodeAndCache(394, 22926, 0); }
        public static string dM() { return StringCache[395] ?? DecodeAndCache(395, 22926, 0); }
        public static string dm() { return StringCache[396] ?? DecodeAndCache(396, 22926, 0); }
        public static string dN() { return StringCache[397] ?? DecodeAndCache(397, 22926, 0); }
        public static string dn() { return StringCache[398] ?? DecodeAndCache(398, 22926, 0); }
        public static string dO() { return StringCache[399] ?? DecodeAndCache(399, 22926, 0); }
        public static string @do() { return StringCache[400] ?? DecodeAndCache(400, 22926, 0); }
        public static string dP() { return StringCache[401] ?? DecodeAndCache(401, 22926, 0); }
        public static string dp() { return StringCache[402] ?? DecodeAndCache(402, 22926, 0); }
        public static string dQ() { return StringCache[403] ?? DecodeAndCache(403, 22926, 0); }
        public static string dq() { return StringCache[404] ?? DecodeAndCache(404, 22926, 0); }
        public static string dR() { return StringCache[405] ?? DecodeAndCache(405, 22926, 0); }
        public static string dr() { return StringCache[406] ?? DecodeAndCache(406, 22926, 0); }
        public static string dS() { return StringCache[407] ?? DecodeAndCache(407, 22926, 0); }
        public static string ds() { return StringCache[408] ?? DecodeAndCache(408, 22926, 0); }
        public static string dT() { return StringCache[409] ?? DecodeAndCache(409, 22926, 0); }
        public static string dt() { return StringCache[410] ?? DecodeAndCache(410, 22926, 0); }
        public static string dU() { return StringCache[411] ?? DecodeAndCache(411, 22926, 0); }
        public static string du() { return StringCache[412] ?? DecodeAndCache(412, 22926, 0); }
        public static string dV() { return StringCache[413] ?? DecodeAndCache(413, 22926, 0); }
        public static string dv() { return StringCache[414] ?? DecodeAndCache(414, 22926, 0); }
        public static string dW() { return StringCache[415] ?? DecodeAndCache(415, 22926, 0); }
        public static string dw() { return StringCache[416] ?? DecodeAndCache(416, 22926, 0); }
        public static string dX() { return StringCache[417] ?? DecodeAndCache(417, 22926, 0); }
        public static string dx() { return StringCache[418] ?? DecodeAndCache(418, 22926, 0); }
        public static string dY() { return StringCache[419] ?? DecodeAndCache(419, 22926, 0); }
        public static string dy() { return StringCache[420] ?? DecodeAndCache(420, 22926, 0); }
        public static string dZ() { return StringCache[421] ?? DecodeAndCache(421, 22926, 0); }
        /// <summary>
        /// dz, on slot 422, ends the d pairs. The letters K to Z, each in capital and small form,
        /// give 32 getters on slots 391 to 422.
        /// </summary>
        public static string dz() { return StringCache[422] ?? DecodeAndCache(422, 22926, 0); }
        /// <summary>
        /// EA starts the E pairs at slot 423. The letters A to z, capital before small, fill 52
        /// slots, ending with Ez on slot 474.
        /// </summary>
        public static string EA() { return StringCache[423] ?? DecodeAndCache(423, 22926, 0); }
        public static string Ea() { return StringCache[424] ?? DecodeAndCache(424, 22926, 0); }
        public static string EB() { return StringCache[425] ?? DecodeAndCache(425, 22926, 0); }
        public static string Eb() { return StringCache[426] ?? DecodeAndCache(426, 22926, 0); }
        public static string EC() { return StringCache[427] ?? DecodeAndCache(427, 22926, 0); }
        public static string Ec() { return StringCache[428] ?? DecodeAndCache(428, 22926, 0); }
        public static string ED() { return StringCache[429] ?? DecodeAndCache(429, 22926, 0); }
        public static string Ed() { return StringCache[430] ?? DecodeAndCache(430, 22926, 0); }
        public static string EE() { return StringCache[431] ?? DecodeAndCache(431, 22926, 0); }
        public static string Ee() { return StringCache[432] ?? DecodeAndCache(432, 22926, 0); }
        public static string EF() { return StringCache[433] ?? DecodeAndCache(433, 22926, 0); }
        public static string Ef() { return StringCache[434] ?? DecodeAndCache(434, 22926, 0); }
        public static string EG() { return StringCache[435] ?? DecodeAndCache(435, 22926, 0); }
        public static string Eg() { return StringCache[436] ?? DecodeAndCache(436, 22926, 0); }
        public static string EH() { return StringCache[437] ?? DecodeAndCache(437, 22926, 0); }
        public static string Eh() { return StringCache[438] ?? DecodeAndCache(438, 22926, 0); }
        public static string EI() { return StringCache[439] ?? DecodeAndCache(439, 22926, 0); }
        public static string Ei() { return StringCache[440] ?? DecodeAndCache(440, 22926, 0); }
        public static string EJ() { return StringCache[441] ?? DecodeAndCache(441, 22926, 0); }
        public static string Ej() { return StringCache[442] ?? DecodeAndCache(442, 22926, 0); }
        public static string EK() { return StringCache[443] ?? DecodeAndCache(443, 22926, 0); }
        public static string Ek() { return StringCache[444] ?? DecodeAndCache(444, 22926, 0); }
        public static string EL() { return StringCache[445] ?? DecodeAndCache(445, 22926, 0); }
        public static string El() { return StringCache[446] ?? DecodeAndCache(446, 22926, 0); }
        public static string EM() { return StringCache[447] ?? DecodeAndCache(447, 22926, 0); }
        /// <summary>
        /// Em reads slot 448, the midpoint of the E pairs. EM before it reads 447, and EN after it
        /// reads 449.
        /// </summary>
        public static string Em() { return StringCache[448] ?? DecodeAndCache(448, 22926, 0); }
        public static string EN() { return StringCache[449] ?? DecodeAndCache(449, 22926, 0); }
        public static string En() { return StringCache[450] ?? DecodeAndCache(450, 22926, 0); }
        public static string EO() { return StringCache[451] ?? DecodeAndCache(451, 22926, 0); }
        public static string Eo() { return StringCache[452] ?? DecodeAndCache(452, 22926, 0); }
        public static string EP() { return StringCache[453] ?? DecodeAndCache(453, 22926, 0); }
        public static string Ep() { return StringCache[454] ?? DecodeAndCache(454, 22926, 0); }
        public static string EQ() { return StringCache[455] ?? DecodeAndCache(455, 22926, 0); }
        public static string Eq() { return StringCache[456] ?? DecodeAndCache(456, 22926, 0); }
        public static string ER() { return StringCache[457] ?? DecodeAndCache(457, 22926, 0); }
        public static string Er() { return StringCache[458] ?? DecodeAndCache(458, 22926, 0); }
        public static string ES() { return StringCache[459] ?? DecodeAndCache(459, 22926, 0); }
        public static string Es() { return StringCache[460] ?? DecodeAndCache(460, 22926, 0); }
        public static string ET() { return StringCache[461] ?? DecodeAndCache(461, 22926, 0); }
        public static string Et() { return StringCache[462] ?? DecodeAndCache(462, 22926, 0); }
        public static string EU() { return StringCache[463] ?? DecodeAndCache(463, 22926, 0); }
        public static string Eu() { return StringCache[464] ?? DecodeAndCache(464, 22926, 0); }
        public static string EV() { return StringCache[465] ?? DecodeAndCache(465, 22926, 0); }
        public static string Ev() { return StringCache[466] ?? DecodeAndCache(466, 22926, 0); }
        public static string EW() { return StringCache[467] ?? DecodeAndCache(467, 22926, 0); }
        public static string Ew() { return StringCache[468] ?? DecodeAndCache(468, 22926, 0); }
        public static string EX() { return StringCache[469] ?? DecodeAndCache(469, 22926, 0); }
        public static string Ex() { return StringCache[470] ?? DecodeAndCache(470, 22926, 0); }
        public static string EY() { return StringCache[471] ?? DecodeAndCache(471, 22926, 0); }
        public static string Ey() { return StringCache[472] ?? DecodeAndCache(472, 22926, 0); }
        public static string EZ() { return StringCache[473] ?? DecodeAndCache(473, 22926, 0); }
        /// <summary>
        /// Ez reads slot 474, the last of the 52 E pairs. eA continues at 475.
        /// </summary>
        public static string Ez() { return StringCache[474] ?? DecodeAndCache(474, 22926, 0); }
        /// <summary>
        /// eA starts the e pairs at slot 475. Spelling differs from EA only in case, so the two
        /// names read slots 52 apart.
        /// </summary>
        public static string eA() { return StringCache[475] ?? DecodeAndCache(475, 22926, 0); }
        public static string ea() { return StringCache[476] ?? DecodeAndCache(476, 22926, 0); }
        public static string eB() { return StringCache[477] ?? DecodeAndCache(477, 22926, 0); }
        public static string eb() { return StringCache[478] ?? DecodeAndCache(478, 22926, 0); }
        public static string eC() { return StringCache[479] ?? DecodeAndCache(479, 22926, 0); }
        public static string ec() { return StringCache[480] ?? DecodeAndCache(480, 22926, 0); }
        public static string eD() { return StringCache[481] ?? DecodeAndCache(481, 22926, 0); }
        public static string ed() { return StringCache[482] ?? DecodeAndCache(482, 22926, 0); }
        public static string eE() { return StringCache[483] ?? DecodeAndCache(483, 22926, 0); }
        public static string ee() { return StringCache[484] ?? DecodeAndCache(484, 22926, 0); }
        public static string eF() { return StringCache[485] ?? DecodeAndCache(485, 22926, 0); }
        public static string ef() { return StringCache[486] ?? DecodeAndCache(486, 22926, 0); }
        public static string eG() { return StringCache[487] ?? DecodeAndCache(487, 22926, 0); }
        public static string eg() { return StringCache[488] ?? DecodeAndCache(488, 22926, 0); }
        public static string eH() { return StringCache[489] ?? DecodeAndCache(489, 22926, 0); }
        public static string eh() { return StringCache[490] ?? DecodeAndCache(490, 22926, 0); }
        public static string eI() { return StringCache[491] ?? DecodeAndCache(491, 22926, 0); }
        public static string ei() { return StringCache[492] ?? DecodeAndCache(492, 22926, 0); }
        public static string eJ() { return StringCache[493] ?? DecodeAndCache(493, 22926, 0); }
        public static string ej() { return StringCache[494] ?? DecodeAndCache(494, 22926, 0); }
        public static string eK() { return StringCache[495] ?? DecodeAndCache(495, 22926, 0); }
        public static string ek() { return StringCache[496] ?? DecodeAndCache(496, 22926, 0); }
        public static string eL() { return StringCache[497] ?? DecodeAndCache(497, 22926, 0); }
        public static string el() { return StringCache[498] ?? DecodeAndCache(498, 22926, 0); }
        /// <summary>
        /// eM reads slot 499, the highest index the 500-slot array accepts. A getter on slot 500
        /// would throw IndexOutOfRangeException unless the constructor made the array larger.
        /// </summary>
        public static string eM() { return StringCache[499] ?? DecodeAndCache(499, 22926, 0); }
    }
}
