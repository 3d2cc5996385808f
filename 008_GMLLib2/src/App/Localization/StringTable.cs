/*
 * Gives each text entry numbered 452 through 902 its own static accessor, 451 in all, and every
 * accessor has the same one-line shape. An accessor reads Cache at its own number and returns that
 * element if it is not null. Only when the element is null does it call DecodeAndCache with that
 * number and two integers, and it returns whatever that call yields. Cache and DecodeAndCache are
 * the only state and helper the accessors share, and no accessor calls another, so they can be
 * invoked in any order. In every call the second integer equals the previous call's second integer
 * plus its third, so the calls form one unbroken chain from 19990 to 27793.
 */
namespace App.Localization
{
    internal partial class StringTable
    {
        /// <summary>
        /// The ?? operator evaluates its right side only when Cache[452] is null, so DecodeAndCache
        /// is skipped whenever that slot already holds a non-null value. If DecodeAndCache itself
        /// returns null, this accessor returns null as well. The chain starts here at 19990, and
        /// the third argument 35 gives the next accessor's second argument: 19990 + 35 = 20025.
        /// </summary>
        public static string CachedText452() => StringTable.Cache[452] ?? StringTable.DecodeAndCache(452, 19990, 35);
        /// <summary>
        /// The first argument repeats the Cache index and the number in the method name. Keeping
        /// these three equal is what ties each accessor's fallback to its own slot. Chain step:
        /// 20025 + 39 = 20064, the second argument on the next line.
        /// </summary>
        public static string CachedText453() => StringTable.Cache[453] ?? StringTable.DecodeAndCache(453, 20025, 39);
        public static string CachedText454() => StringTable.Cache[454] ?? StringTable.DecodeAndCache(454, 20064, 32);
        /// <summary>
        /// Chain step with third argument 26: 20096 + 26 = 20122, which is where accessor 456 takes
        /// its second argument.
        /// </summary>
        public static string CachedText455() => StringTable.Cache[455] ?? StringTable.DecodeAndCache(455, 20096, 26);
        public static string CachedText456() => StringTable.Cache[456] ?? StringTable.DecodeAndCache(456, 20122, 14);
        /// <summary>
        /// 20136 + 33 = 20169 feeds accessor 458. Changing any third argument without shifting
        /// every later second argument by the same amount would open a gap or overlap in the chain
        /// that every call here keeps.
        /// </summary>
        public static string CachedText457() => StringTable.Cache[457] ?? StringTable.DecodeAndCache(457, 20136, 33);
        /// <summary>
        /// A hit costs one indexed read of Cache and no call. The fallback's result is returned
        /// directly, and Cache is not read a second time.
        /// </summary>
        public static string CachedText458() => StringTable.Cache[458] ?? StringTable.DecodeAndCache(458, 20169, 10);
        /// <summary>
        /// Chain step: 20179 + 13 = 20192, the second argument of accessor 460.
        /// </summary>
        public static string CachedText459() => StringTable.Cache[459] ?? StringTable.DecodeAndCache(459, 20179, 13);
        public static string CachedText460() => StringTable.Cache[460] ?? StringTable.DecodeAndCache(460, 20192, 14);
        /// <summary>
        /// Small third arguments follow each other closely here: 20206 + 18 = 20224, then 20224 + 9
        /// = 20233 and 20233 + 9 = 20242 on the next two lines.
        /// </summary>
        public static string CachedText461() => StringTable.Cache[461] ?? StringTable.DecodeAndCache(461, 20206, 18);
        public static string CachedText462() => StringTable.Cache[462] ?? StringTable.DecodeAndCache(462, 20224, 9);
        public static string CachedText463() => StringTable.Cache[463] ?? StringTable.DecodeAndCache(463, 20233, 9);
        /// <summary>
        /// 20242 + 25 = 20267 is the next second argument. Read as half-open ranges from the second
        /// argument up to second plus third, neighbouring calls share an endpoint and never
        /// overlap.
        /// </summary>
        public static string CachedText464() => StringTable.Cache[464] ?? StringTable.DecodeAndCache(464, 20242, 25);
        public static string CachedText465() => StringTable.Cache[465] ?? StringTable.DecodeAndCache(465, 20267, 7);
        public static string CachedText466() => StringTable.Cache[466] ?? StringTable.DecodeAndCache(466, 20274, 9);
        /// <summary>
        /// Chain step: 20283 + 12 = 20295 for accessor 468, which has the same third argument, 11,
        /// as accessor 469.
        /// </summary>
        public static string CachedText467() => StringTable.Cache[467] ?? StringTable.DecodeAndCache(467, 20283, 12);
        public static string CachedText468() => StringTable.Cache[468] ?? StringTable.DecodeAndCache(468, 20295, 11);
        public static string CachedText469() => StringTable.Cache[469] ?? StringTable.DecodeAndCache(469, 20306, 11);
        public static string CachedText470() => StringTable.Cache[470] ?? StringTable.DecodeAndCache(470, 20317, 9);
        /// <summary>
        /// None of these accessors writes to Cache; each one only reads its own slot. Chain step:
        /// 20326 + 16 = 20342.
        /// </summary>
        public static string CachedText471() => StringTable.Cache[471] ?? StringTable.DecodeAndCache(471, 20326, 16);
        public static string CachedText472() => StringTable.Cache[472] ?? StringTable.DecodeAndCache(472, 20342, 14);
        public static string CachedText473() => StringTable.Cache[473] ?? StringTable.DecodeAndCache(473, 20356, 14);
        /// <summary>
        /// 20370 + 17 = 20387 is the second argument of accessor 475.
        /// </summary>
        public static string CachedText474() => StringTable.Cache[474] ?? StringTable.DecodeAndCache(474, 20370, 17);
        public static string CachedText475() => StringTable.Cache[475] ?? StringTable.DecodeAndCache(475, 20387, 9);
        public static string CachedText476() => StringTable.Cache[476] ?? StringTable.DecodeAndCache(476, 20396, 17);
        public static string CachedText477() => StringTable.Cache[477] ?? StringTable.DecodeAndCache(477, 20413, 9);
        public static string CachedText478() => StringTable.Cache[478] ?? StringTable.DecodeAndCache(478, 20422, 10);
        /// <summary>
        /// Third argument 5, among the smaller values in the table: 20432 + 5 = 20437.
        /// </summary>
        public static string CachedText479() => StringTable.Cache[479] ?? StringTable.DecodeAndCache(479, 20432, 5);
        public static string CachedText480() => StringTable.Cache[480] ?? StringTable.DecodeAndCache(480, 20437, 12);
        public static string CachedText481() => StringTable.Cache[481] ?? StringTable.DecodeAndCache(481, 20449, 10);
        /// <summary>
        /// Another third argument of 5: 20459 + 5 = 20464, the second argument of accessor 483.
        /// </summary>
        public static string CachedText482() => StringTable.Cache[482] ?? StringTable.DecodeAndCache(482, 20459, 5);
        public static string CachedText483() => StringTable.Cache[483] ?? StringTable.DecodeAndCache(483, 20464, 12);
        public static string CachedText484() => StringTable.Cache[484] ?? StringTable.DecodeAndCache(484, 20476, 18);
        public static string CachedText485() => StringTable.Cache[485] ?? StringTable.DecodeAndCache(485, 20494, 9);
        /// <summary>
        /// Chain step: 20503 + 12 = 20515 for accessor 487.
        /// </summary>
        public static string CachedText486() => StringTable.Cache[486] ?? StringTable.DecodeAndCache(486, 20503, 12);
        public static string CachedText487() => StringTable.Cache[487] ?? StringTable.DecodeAndCache(487, 20515, 7);
        public static string CachedText488() => StringTable.Cache[488] ?? StringTable.DecodeAndCache(488, 20522, 11);
        public static string CachedText489() => StringTable.Cache[489] ?? StringTable.DecodeAndCache(489, 20533, 11);
        public static string CachedText490() => StringTable.Cache[490] ?? StringTable.DecodeAndCache(490, 20544, 8);
        /// <summary>
        /// Third argument 3: 20552 + 3 = 20555. Accessors 496 and 529 through 531 use the same
        /// value.
        /// </summary>
        public static string CachedText491() => StringTable.Cache[491] ?? StringTable.DecodeAndCache(491, 20552, 3);
        public static string CachedText492() => StringTable.Cache[492] ?? StringTable.DecodeAndCache(492, 20555, 7);
        /// <summary>
        /// One of the larger third arguments, 55: 20562 + 55 = 20617, followed by 52 on the next
        /// line, which gives 20617 + 52 = 20669.
        /// </summary>
        public static string CachedText493() => StringTable.Cache[493] ?? StringTable.DecodeAndCache(493, 20562, 55);
        public static string CachedText494() => StringTable.Cache[494] ?? StringTable.DecodeAndCache(494, 20617, 52);
        public static string CachedText495() => StringTable.Cache[495] ?? StringTable.DecodeAndCache(495, 20669, 17);
        public static string CachedText496() => StringTable.Cache[496] ?? StringTable.DecodeAndCache(496, 20686, 3);
        public static string CachedText497() => StringTable.Cache[497] ?? StringTable.DecodeAndCache(497, 20689, 9);
        /// <summary>
        /// Chain step: 20698 + 19 = 20717 for accessor 499.
        /// </summary>
        public static string CachedText498() => StringTable.Cache[498] ?? StringTable.DecodeAndCache(498, 20698, 19);
        public static string CachedText499() => StringTable.Cache[499] ?? StringTable.DecodeAndCache(499, 20717, 16);
        public static string CachedText500() => StringTable.Cache[500] ?? StringTable.DecodeAndCache(500, 20733, 8);
        /// <summary>
        /// The third argument 1 is the smallest in the table; accessors 538 and 694 also use it.
        /// 20741 + 1 = 20742 keeps the chain intact even at this size.
        /// </summary>
        public static string CachedText501() => StringTable.Cache[501] ?? StringTable.DecodeAndCache(501, 20741, 1);
        public static string CachedText502() => StringTable.Cache[502] ?? StringTable.DecodeAndCache(502, 20742, 7);
        public static string CachedText503() => StringTable.Cache[503] ?? StringTable.DecodeAndCache(503, 20749, 7);
        public static string CachedText504() => StringTable.Cache[504] ?? StringTable.DecodeAndCache(504, 20756, 14);
        /// <summary>
        /// 20770 + 20 = 20790 is the second argument of accessor 506.
        /// </summary>
        public static string CachedText505() => StringTable.Cache[505] ?? StringTable.DecodeAndCache(505, 20770, 20);
        public static string CachedText506() => StringTable.Cache[506] ?? StringTable.DecodeAndCache(506, 20790, 13);
        public static string CachedText507() => StringTable.Cache[507] ?? StringTable.DecodeAndCache(507, 20803, 18);
        public static string CachedText508() => StringTable.Cache[508] ?? StringTable.DecodeAndCache(508, 20821, 12);
        public static string CachedText509() => StringTable.Cache[509] ?? StringTable.DecodeAndCache(509, 20833, 9);
        /// <summary>
        /// Chain step: 20842 + 12 = 20854, matching the 12 used two lines earlier.
        /// </summary>
        public static string CachedText510() => StringTable.Cache[510] ?? StringTable.DecodeAndCache(510, 20842, 12);
        public static string CachedText511() => StringTable.Cache[511] ?? StringTable.DecodeAndCache(511, 20854, 9);
        public static string CachedText512() => StringTable.Cache[512] ?? StringTable.DecodeAndCache(512, 20863, 8);
        /// <summary>
        /// 20871 + 22 = 20893 feeds accessor 514.
        /// </summary>
        public static string CachedText513() => StringTable.Cache[513] ?? StringTable.DecodeAndCache(513, 20871, 22);
        public static string CachedText514() => StringTable.Cache[514] ?? StringTable.DecodeAndCache(514, 20893, 8);
        public static string CachedText515() => StringTable.Cache[515] ?? StringTable.DecodeAndCache(515, 20901, 13);
        public static string CachedText516() => StringTable.Cache[516] ?? StringTable.DecodeAndCache(516, 20914, 16);
        public static string CachedText517() => StringTable.Cache[517] ?? StringTable.DecodeAndCache(517, 20930, 13);
        public static string CachedText518() => StringTable.Cache[518] ?? StringTable.DecodeAndCache(518, 20943, 12);
        /// <summary>
        /// Chain step: 20955 + 26 = 20981 for accessor 520.
        /// </summary>
        public static string CachedText519() => StringTable.Cache[519] ?? StringTable.DecodeAndCache(519, 20955, 26);
        public static string CachedText520() => StringTable.Cache[520] ?? StringTable.DecodeAndCache(520, 20981, 5);
        public static string CachedText521() => StringTable.Cache[521] ?? StringTable.DecodeAndCache(521, 20986, 13);
        public static string CachedText522() => StringTable.Cache[522] ?? StringTable.DecodeAndCache(522, 20999, 13);
        public static string CachedText523() => StringTable.Cache[523] ?? StringTable.DecodeAndCache(523, 21012, 16);
        /// <summary>
        /// 21028 + 13 = 21041, the second argument of accessor 525.
        /// </summary>
        public static string CachedText524() => StringTable.Cache[524] ?? StringTable.DecodeAndCache(524, 21028, 13);
        public static string CachedText525() => StringTable.Cache[525] ?? StringTable.DecodeAndCache(525, 21041, 12);
        public static string CachedText526() => StringTable.Cache[526] ?? StringTable.DecodeAndCache(526, 21053, 26);
        public static string CachedText527() => StringTable.Cache[527] ?? StringTable.DecodeAndCache(527, 21079, 9);
        public static string CachedText528() => StringTable.Cache[528] ?? StringTable.DecodeAndCache(528, 21088, 17);
        /// <summary>
        /// Three consecutive third arguments of 3 step the chain by equal amounts: 21105, 21108,
        /// 21111, and then 21114 for accessor 532.
        /// </summary>
        public static string CachedText529() => StringTable.Cache[529] ?? StringTable.DecodeAndCache(529, 21105, 3);
        public static string CachedText530() => StringTable.Cache[530] ?? StringTable.DecodeAndCache(530, 21108, 3);
        public static string CachedText531() => StringTable.Cache[531] ?? StringTable.DecodeAndCache(531, 21111, 3);
        public static string CachedText532() => StringTable.Cache[532] ?? StringTable.DecodeAndCache(532, 21114, 12);
        public static string CachedText533() => StringTable.Cache[533] ?? StringTable.DecodeAndCache(533, 21126, 15);
        /// <summary>
        /// Three consecutive third arguments of 7: 21141 + 7 = 21148, then 21155, then 21162 for
        /// accessor 537.
        /// </summary>
        public static string CachedText534() => StringTable.Cache[534] ?? StringTable.DecodeAndCache(534, 21141, 7);
        public static string CachedText535() => StringTable.Cache[535] ?? StringTable.DecodeAndCache(535, 21148, 7);
        public static string CachedText536() => StringTable.Cache[536] ?? StringTable.DecodeAndCache(536, 21155, 7);
        public static string CachedText537() => StringTable.Cache[537] ?? StringTable.DecodeAndCache(537, 21162, 16);
        /// <summary>
        /// Third argument 1 again: 21178 + 1 = 21179.
        /// </summary>
        public static string CachedText538() => StringTable.Cache[538] ?? StringTable.DecodeAndCache(538, 21178, 1);
        public static string CachedText539() => StringTable.Cache[539] ?? StringTable.DecodeAndCache(539, 21179, 20);
        public static string CachedText540() => StringTable.Cache[540] ?? StringTable.DecodeAndCache(540, 21199, 13);
        public static string CachedText541() => StringTable.Cache[541] ?? StringTable.DecodeAndCache(541, 21212, 18);
        public static string CachedText542() => StringTable.Cache[542] ?? StringTable.DecodeAndCache(542, 21230, 12);
        /// <summary>
        /// Chain step: 21242 + 12 = 21254 for accessor 544.
        /// </summary>
        public static string CachedText543() => StringTable.Cache[543] ?? StringTable.DecodeAndCache(543, 21242, 12);
        public static string CachedText544() => StringTable.Cache[544] ?? StringTable.DecodeAndCache(544, 21254, 15);
        public static string CachedText545() => StringTable.Cache[545] ?? StringTable.DecodeAndCache(545, 21269, 12);
        public static string CachedText546() => StringTable.Cache[546] ?? StringTable.DecodeAndCache(546, 21281, 11);
        /// <summary>
        /// 21292 + 25 = 21317 is the second argument of accessor 548.
        /// </summary>
        public static string CachedText547() => StringTable.Cache[547] ?? StringTable.DecodeAndCache(547, 21292, 25);
        public static string CachedText548() => StringTable.Cache[548] ?? StringTable.DecodeAndCache(548, 21317, 19);
        public static string CachedText549() => StringTable.Cache[549] ?? StringTable.DecodeAndCache(549, 21336, 12);
        public static string CachedText550() => StringTable.Cache[550] ?? StringTable.DecodeAndCache(550, 21348, 17);
        /// <summary>
        /// After the 100 accessors 452 through 551, the chain has advanced 21376 - 19990 = 1386,
        /// the sum of their third arguments.
        /// </summary>
        public static string CachedText551() => StringTable.Cache[551] ?? StringTable.DecodeAndCache(551, 21365, 11);
        /// <summary>
        /// Third argument 75, the second largest in the table: 21376 + 75 = 21451.
        /// </summary>
        public static string CachedText552() => StringTable.Cache[552] ?? StringTable.DecodeAndCache(552, 21376, 75);
        public static string CachedText553() => StringTable.Cache[553] ?? StringTable.DecodeAndCache(553, 21451, 44);
        public static string CachedText554() => StringTable.Cache[554] ?? StringTable.DecodeAndCache(554, 21495, 5);
        public static string CachedText555() => StringTable.Cache[555] ?? StringTable.DecodeAndCache(555, 21500, 9);
        public static string CachedText556() => StringTable.Cache[556] ?? StringTable.DecodeAndCache(556, 21509, 17);
        /// <summary>
        /// Chain step: 21526 + 30 = 21556 for accessor 558.
        /// </summary>
        public static string CachedText557() => StringTable.Cache[557] ?? StringTable.DecodeAndCache(557, 21526, 30);
        public static string CachedText558() => StringTable.Cache[558] ?? StringTable.DecodeAndCache(558, 21556, 8);
        /// <summary>
        /// 21564 + 36 = 21600, and the next call adds 32 to reach 21632.
        /// </summary>
        public static string CachedText559() => StringTable.Cache[559] ?? StringTable.DecodeAndCache(559, 21564, 36);
        public static string CachedText560() => StringTable.Cache[560] ?? StringTable.DecodeAndCache(560, 21600, 32);
        public static string CachedText561() => StringTable.Cache[561] ?? StringTable.DecodeAndCache(561, 21632, 12);
        public static string CachedText562() => StringTable.Cache[562] ?? StringTable.DecodeAndCache(562, 21644, 7);
        public static string CachedText563() => StringTable.Cache[563] ?? StringTable.DecodeAndCache(563, 21651, 12);
        public static string CachedText564() => StringTable.Cache[564] ?? StringTable.DecodeAndCache(564, 21663, 10);
        /// <summary>
        /// Chain step: 21673 + 10 = 21683, with third argument 10 on both this line and the one
        /// before.
        /// </summary>
        public static string CachedText565() => StringTable.Cache[565] ?? StringTable.DecodeAndCache(565, 21673, 10);
        public static string CachedText566() => StringTable.Cache[566] ?? StringTable.DecodeAndCache(566, 21683, 12);
        public static string CachedText567() => StringTable.Cache[567] ?? StringTable.DecodeAndCache(567, 21695, 10);
        public static string CachedText568() => StringTable.Cache[568] ?? StringTable.DecodeAndCache(568, 21705, 13);
        public static string CachedText569() => StringTable.Cache[569] ?? StringTable.DecodeAndCache(569, 21718, 13);
        public static string CachedText570() => StringTable.Cache[570] ?? StringTable.DecodeAndCache(570, 21731, 17);
        /// <summary>
        /// 21748 + 11 = 21759 is the second argument of accessor 572.
        /// </summary>
        public static string CachedText571() => StringTable.Cache[571] ?? StringTable.DecodeAndCache(571, 21748, 11);
        public static string CachedText572() => StringTable.Cache[572] ?? StringTable.DecodeAndCache(572, 21759, 12);
        public static string CachedText573() => StringTable.Cache[573] ?? StringTable.DecodeAndCache(573, 21771, 14);
        public static string CachedText574() => StringTable.Cache[574] ?? StringTable.DecodeAndCache(574, 21785, 15);
        public static string CachedText575() => StringTable.Cache[575] ?? StringTable.DecodeAndCache(575, 21800, 19);
        public static string CachedText576() => StringTable.Cache[576] ?? StringTable.DecodeAndCache(576, 21819, 12);
        public static string CachedText577() => StringTable.Cache[577] ?? StringTable.DecodeAndCache(577, 21831, 16);
        /// <summary>
        /// Third argument 37: 21847 + 37 = 21884. Accessor 617 uses the same value.
        /// </summary>
        public static string CachedText578() => StringTable.Cache[578] ?? StringTable.DecodeAndCache(578, 21847, 37);
        public static string CachedText579() => StringTable.Cache[579] ?? StringTable.DecodeAndCache(579, 21884, 11);
        public static string CachedText580() => StringTable.Cache[580] ?? StringTable.DecodeAndCache(580, 21895, 8);
        public static string CachedText581() => StringTable.Cache[581] ?? StringTable.DecodeAndCache(581, 21903, 22);
        /// <summary>
        /// Chain step: 21925 + 26 = 21951 for accessor 583.
        /// </summary>
        public static string CachedText582() => StringTable.Cache[582] ?? StringTable.DecodeAndCache(582, 21925, 26);
        public static string CachedText583() => StringTable.Cache[583] ?? StringTable.DecodeAndCache(583, 21951, 12);
        public static string CachedText584() => StringTable.Cache[584] ?? StringTable.DecodeAndCache(584, 21963, 14);
        public static string CachedText585() => StringTable.Cache[585] ?? StringTable.DecodeAndCache(585, 21977, 16);
        public static string CachedText586() => StringTable.Cache[586] ?? StringTable.DecodeAndCache(586, 21993, 12);
        public static string CachedText587() => StringTable.Cache[587] ?? StringTable.DecodeAndCache(587, 22005, 11);
        /// <summary>
        /// 22016 + 11 = 22027, the same third argument as on the line above.
        /// </summary>
        public static string CachedText588() => StringTable.Cache[588] ?? StringTable.DecodeAndCache(588, 22016, 11);
        public static string CachedText589() => StringTable.Cache[589] ?? StringTable.DecodeAndCache(589, 22027, 14);
        public static string CachedText590() => StringTable.Cache[590] ?? StringTable.DecodeAndCache(590, 22041, 13);
        public static string CachedText591() => StringTable.Cache[591] ?? StringTable.DecodeAndCache(591, 22054, 14);
        public static string CachedText592() => StringTable.Cache[592] ?? StringTable.DecodeAndCache(592, 22068, 16);
        public static string CachedText593() => StringTable.Cache[593] ?? StringTable.DecodeAndCache(593, 22084, 9);
        /// <summary>
        /// Chain step: 22093 + 8 = 22101, and accessor 595 repeats the 8.
        /// </summary>
        public static string CachedText594() => StringTable.Cache[594] ?? StringTable.DecodeAndCache(594, 22093, 8);
        public static string CachedText595() => StringTable.Cache[595] ?? StringTable.DecodeAndCache(595, 22101, 8);
        public static string CachedText596() => StringTable.Cache[596] ?? StringTable.DecodeAndCache(596, 22109, 16);
        public static string CachedText597() => StringTable.Cache[597] ?? StringTable.DecodeAndCache(597, 22125, 22);
        public static string CachedText598() => StringTable.Cache[598] ?? StringTable.DecodeAndCache(598, 22147, 26);
        public static string CachedText599() => StringTable.Cache[599] ?? StringTable.DecodeAndCache(599, 22173, 22);
        /// <summary>
        /// After the 148 accessors 452 through 599, the chain stands at 22195, which is 2205 above
        /// its start.
        /// </summary>
        public static string CachedText600() => StringTable.Cache[600] ?? StringTable.DecodeAndCache(600, 22195, 26);
        public static string CachedText601() => StringTable.Cache[601] ?? StringTable.DecodeAndCache(601, 22221, 21);
        public static string CachedText602() => StringTable.Cache[602] ?? StringTable.DecodeAndCache(602, 22242, 24);
        public static string CachedText603() => StringTable.Cache[603] ?? StringTable.DecodeAndCache(603, 22266, 25);
        public static string CachedText604() => StringTable.Cache[604] ?? StringTable.DecodeAndCache(604, 22291, 5);
        public static string CachedText605() => StringTable.Cache[605] ?? StringTable.DecodeAndCache(605, 22296, 29);
        /// <summary>
        /// 22325 + 9 = 22334 is the second argument of accessor 607.
        /// </summary>
        public static string CachedText606() => StringTable.Cache[606] ?? StringTable.DecodeAndCache(606, 22325, 9);
        public static string CachedText607() => StringTable.Cache[607] ?? StringTable.DecodeAndCache(607, 22334, 19);
        public static string CachedText608() => StringTable.Cache[608] ?? StringTable.DecodeAndCache(608, 22353, 25);
        public static string CachedText609() => StringTable.Cache[609] ?? StringTable.DecodeAndCache(609, 22378, 15);
        public static string CachedText610() => StringTable.Cache[610] ?? StringTable.DecodeAndCache(610, 22393, 16);
        public static string CachedText611() => StringTable.Cache[611] ?? StringTable.DecodeAndCache(611, 22409, 23);
        /// <summary>
        /// Chain step: 22432 + 29 = 22461 for accessor 613.
        /// </summary>
        public static string CachedText612() => StringTable.Cache[612] ?? StringTable.DecodeAndCache(612, 22432, 29);
        public static string CachedText613() => StringTable.Cache[613] ?? StringTable.DecodeAndCache(613, 22461, 19);
        public static string CachedText614() => StringTable.Cache[614] ?? StringTable.DecodeAndCache(614, 22480, 19);
        public static string CachedText615() => StringTable.Cache[615] ?? StringTable.DecodeAndCache(615, 22499, 26);
        public static string CachedText616() => StringTable.Cache[616] ?? StringTable.DecodeAndCache(616, 22525, 28);
        /// <summary>
        /// Third argument 37: 22553 + 37 = 22590.
        /// </summary>
        public static string CachedText617() => StringTable.Cache[617] ?? StringTable.DecodeAndCache(617, 22553, 37);
        public static string CachedText618() => StringTable.Cache[618] ?? StringTable.DecodeAndCache(618, 22590, 23);
        public static string CachedText619() => StringTable.Cache[619] ?? StringTable.DecodeAndCache(619, 22613, 15);
        public static string CachedText620() => StringTable.Cache[620] ?? StringTable.DecodeAndCache(620, 22628, 7);
        public static string CachedText621() => StringTable.Cache[621] ?? StringTable.DecodeAndCache(621, 22635, 7);
        /// <summary>
        /// 22642 + 5 = 22647, the second argument of accessor 623.
        /// </summary>
        public static string CachedText622() => StringTable.Cache[622] ?? StringTable.DecodeAndCache(622, 22642, 5);
        public static string CachedText623() => StringTable.Cache[623] ?? StringTable.DecodeAndCache(623, 22647, 20);
        public static string CachedText624() => StringTable.Cache[624] ?? StringTable.DecodeAndCache(624, 22667, 23);
        public static string CachedText625() => StringTable.Cache[625] ?? StringTable.DecodeAndCache(625, 22690, 30);
        public static string CachedText626() => StringTable.Cache[626] ?? StringTable.DecodeAndCache(626, 22720, 32);
        /// <summary>
        /// Third argument 41: 22752 + 41 = 22793 for accessor 628.
        /// </summary>
        public static string CachedText627() => StringTable.Cache[627] ?? StringTable.DecodeAndCache(627, 22752, 41);
        public static string CachedText628() => StringTable.Cache[628] ?? StringTable.DecodeAndCache(628, 22793, 8);
        public static string CachedText629() => StringTable.Cache[629] ?? StringTable.DecodeAndCache(629, 22801, 27);
        public static string CachedText630() => StringTable.Cache[630] ?? StringTable.DecodeAndCache(630, 22828, 19);
        public static string CachedText631() => StringTable.Cache[631] ?? StringTable.DecodeAndCache(631, 22847, 11);
        public static string CachedText632() => StringTable.Cache[632] ?? StringTable.DecodeAndCache(632, 22858, 11);
        public static string CachedText633() => StringTable.Cache[633] ?? StringTable.DecodeAndCache(633, 22869, 9);
        /// <summary>
        /// Chain step: 22878 + 9 = 22887, repeating the 9 from the line before.
        /// </summary>
        public static string CachedText634() => StringTable.Cache[634] ?? StringTable.DecodeAndCache(634, 22878, 9);
        public static string CachedText635() => StringTable.Cache[635] ?? StringTable.DecodeAndCache(635, 22887, 18);
        public static string CachedText636() => StringTable.Cache[636] ?? StringTable.DecodeAndCache(636, 22905, 27);
        public static string CachedText637() => StringTable.Cache[637] ?? StringTable.DecodeAndCache(637, 22932, 17);
        public static string CachedText638() => StringTable.Cache[638] ?? StringTable.DecodeAndCache(638, 22949, 29);
        /// <summary>
        /// 22978 + 19 = 22997 is the second argument of accessor 640.
        /// </summary>
        public static string CachedText639() => StringTable.Cache[639] ?? StringTable.DecodeAndCache(639, 22978, 19);
        public static string CachedText640() => StringTable.Cache[640] ?? StringTable.DecodeAndCache(640, 22997, 12);
        public static string CachedText641() => StringTable.Cache[641] ?? StringTable.DecodeAndCache(641, 23009, 15);
        public static string CachedText642() => StringTable.Cache[642] ?? StringTable.DecodeAndCache(642, 23024, 13);
        public static string CachedText643() => StringTable.Cache[643] ?? StringTable.DecodeAndCache(643, 23037, 13);
        public static string CachedText644() => StringTable.Cache[644] ?? StringTable.DecodeAndCache(644, 23050, 22);
        /// <summary>
        /// Chain step: 23072 + 31 = 23103 for accessor 646.
        /// </summary>
        public static string CachedText645() => StringTable.Cache[645] ?? StringTable.DecodeAndCache(645, 23072, 31);
        public static string CachedText646() => StringTable.Cache[646] ?? StringTable.DecodeAndCache(646, 23103, 21);
        public static string CachedText647() => StringTable.Cache[647] ?? StringTable.DecodeAndCache(647, 23124, 33);
        public static string CachedText648() => StringTable.Cache[648] ?? StringTable.DecodeAndCache(648, 23157, 23);
        public static string CachedText649() => StringTable.Cache[649] ?? StringTable.DecodeAndCache(649, 23180, 16);
        /// <summary>
        /// Third argument 4: 23196 + 4 = 23200.
        /// </summary>
        public static string CachedText650() => StringTable.Cache[650] ?? StringTable.DecodeAndCache(650, 23196, 4);
        public static string CachedText651() => StringTable.Cache[651] ?? StringTable.DecodeAndCache(651, 23200, 9);
        public static string CachedText652() => StringTable.Cache[652] ?? StringTable.DecodeAndCache(652, 23209, 13);
        public static string CachedText653() => StringTable.Cache[653] ?? StringTable.DecodeAndCache(653, 23222, 27);
        public static string CachedText654() => StringTable.Cache[654] ?? StringTable.DecodeAndCache(654, 23249, 17);
        public static string CachedText655() => StringTable.Cache[655] ?? StringTable.DecodeAndCache(655, 23266, 12);
        /// <summary>
        /// 23278 + 15 = 23293 feeds accessor 657.
        /// </summary>
        public static string CachedText656() => StringTable.Cache[656] ?? StringTable.DecodeAndCache(656, 23278, 15);
        public static string CachedText657() => StringTable.Cache[657] ?? StringTable.DecodeAndCache(657, 23293, 13);
        public static string CachedText658() => StringTable.Cache[658] ?? StringTable.DecodeAndCache(658, 23306, 17);
        public static string CachedText659() => StringTable.Cache[659] ?? StringTable.DecodeAndCache(659, 23323, 31);
        public static string CachedText660() => StringTable.Cache[660] ?? StringTable.DecodeAndCache(660, 23354, 21);
        public static string CachedText661() => StringTable.Cache[661] ?? StringTable.DecodeAndCache(661, 23375, 16);
        /// <summary>
        /// Third argument 4 again: 23391 + 4 = 23395.
        /// </summary>
        public static string CachedText662() => StringTable.Cache[662] ?? StringTable.DecodeAndCache(662, 23391, 4);
        public static string CachedText663() => StringTable.Cache[663] ?? StringTable.DecodeAndCache(663, 23395, 8);
        public static string CachedText664() => StringTable.Cache[664] ?? StringTable.DecodeAndCache(664, 23403, 13);
        public static string CachedText665() => StringTable.Cache[665] ?? StringTable.DecodeAndCache(665, 23416, 13);
        public static string CachedText666() => StringTable.Cache[666] ?? StringTable.DecodeAndCache(666, 23429, 9);
        public static string CachedText667() => StringTable.Cache[667] ?? StringTable.DecodeAndCache(667, 23438, 13);
        public static string CachedText668() => StringTable.Cache[668] ?? StringTable.DecodeAndCache(668, 23451, 17);
        /// <summary>
        /// Chain step: 23468 + 29 = 23497 for accessor 670.
        /// </summary>
        public static string CachedText669() => StringTable.Cache[669] ?? StringTable.DecodeAndCache(669, 23468, 29);
        public static string CachedText670() => StringTable.Cache[670] ?? StringTable.DecodeAndCache(670, 23497, 16);
        public static string CachedText671() => StringTable.Cache[671] ?? StringTable.DecodeAndCache(671, 23513, 20);
        public static string CachedText672() => StringTable.Cache[672] ?? StringTable.DecodeAndCache(672, 23533, 13);
        public static string CachedText673() => StringTable.Cache[673] ?? StringTable.DecodeAndCache(673, 23546, 12);
        public static string CachedText674() => StringTable.Cache[674] ?? StringTable.DecodeAndCache(674, 23558, 17);
        /// <summary>
        /// 23575 + 17 = 23592, the same third argument as the line above.
        /// </summary>
        public static string CachedText675() => StringTable.Cache[675] ?? StringTable.DecodeAndCache(675, 23575, 17);
        public static string CachedText676() => StringTable.Cache[676] ?? StringTable.DecodeAndCache(676, 23592, 13);
        public static string CachedText677() => StringTable.Cache[677] ?? StringTable.DecodeAndCache(677, 23605, 17);
        public static string CachedText678() => StringTable.Cache[678] ?? StringTable.DecodeAndCache(678, 23622, 21);
        public static string CachedText679() => StringTable.Cache[679] ?? StringTable.DecodeAndCache(679, 23643, 33);
        public static string CachedText680() => StringTable.Cache[680] ?? StringTable.DecodeAndCache(680, 23676, 20);
        /// <summary>
        /// Chain step: 23696 + 24 = 23720 for accessor 682.
        /// </summary>
        public static string CachedText681() => StringTable.Cache[681] ?? StringTable.DecodeAndCache(681, 23696, 24);
        public static string CachedText682() => StringTable.Cache[682] ?? StringTable.DecodeAndCache(682, 23720, 11);
        public static string CachedText683() => StringTable.Cache[683] ?? StringTable.DecodeAndCache(683, 23731, 5);
        public static string CachedText684() => StringTable.Cache[684] ?? StringTable.DecodeAndCache(684, 23736, 15);
        public static string CachedText685() => StringTable.Cache[685] ?? StringTable.DecodeAndCache(685, 23751, 13);
        public static string CachedText686() => StringTable.Cache[686] ?? StringTable.DecodeAndCache(686, 23764, 15);
        public static string CachedText687() => StringTable.Cache[687] ?? StringTable.DecodeAndCache(687, 23779, 9);
        public static string CachedText688() => StringTable.Cache[688] ?? StringTable.DecodeAndCache(688, 23788, 19);
        /// <summary>
        /// 23807 + 6 = 23813, the second argument of accessor 690.
        /// </summary>
        public static string CachedText689() => StringTable.Cache[689] ?? StringTable.DecodeAndCache(689, 23807, 6);
        public static string CachedText690() => StringTable.Cache[690] ?? StringTable.DecodeAndCache(690, 23813, 10);
        public static string CachedText691() => StringTable.Cache[691] ?? StringTable.DecodeAndCache(691, 23823, 8);
        /// <summary>
        /// Third argument 47: 23831 + 47 = 23878.
        /// </summary>
        public static string CachedText692() => StringTable.Cache[692] ?? StringTable.DecodeAndCache(692, 23831, 47);
        public static string CachedText693() => StringTable.Cache[693] ?? StringTable.DecodeAndCache(693, 23878, 6);
        /// <summary>
        /// Third argument 1: 23884 + 1 = 23885, the last of the three calls using this value.
        /// </summary>
        public static string CachedText694() => StringTable.Cache[694] ?? StringTable.DecodeAndCache(694, 23884, 1);
        public static string CachedText695() => StringTable.Cache[695] ?? StringTable.DecodeAndCache(695, 23885, 10);
        public static string CachedText696() => StringTable.Cache[696] ?? StringTable.DecodeAndCache(696, 23895, 12);
        /// <summary>
        /// Third argument 50: 23907 + 50 = 23957 for accessor 698.
        /// </summary>
        public static string CachedText697() => StringTable.Cache[697] ?? StringTable.DecodeAndCache(697, 23907, 50);
        public static string CachedText698() => StringTable.Cache[698] ?? StringTable.DecodeAndCache(698, 23957, 9);
        public static string CachedText699() => StringTable.Cache[699] ?? StringTable.DecodeAndCache(699, 23966, 15);
        /// <summary>
        /// After the 248 accessors 452 through 699, the chain stands at 23981, which is 3991 above
        /// 19990.
        /// </summary>
        public static string CachedText700() => StringTable.Cache[700] ?? StringTable.DecodeAndCache(700, 23981, 4);
        public static string CachedText701() => StringTable.Cache[701] ?? StringTable.DecodeAndCache(701, 23985, 12);
        public static string CachedText702() => StringTable.Cache[702] ?? StringTable.DecodeAndCache(702, 23997, 14);
        public static string CachedText703() => StringTable.Cache[703] ?? StringTable.DecodeAndCache(703, 24011, 14);
        /// <summary>
        /// Four large third arguments in a row: 24025 + 59 = 24084, + 40 = 24124, + 60 = 24184, +
        /// 52 = 24236.
        /// </summary>
        public static string CachedText704() => StringTable.Cache[704] ?? StringTable.DecodeAndCache(704, 24025, 59);
        public static string CachedText705() => StringTable.Cache[705] ?? StringTable.DecodeAndCache(705, 24084, 40);
        public static string CachedText706() => StringTable.Cache[706] ?? StringTable.DecodeAndCache(706, 24124, 60);
        public static string CachedText707() => StringTable.Cache[707] ?? StringTable.DecodeAndCache(707, 24184, 52);
        public static string CachedText708() => StringTable.Cache[708] ?? StringTable.DecodeAndCache(708, 24236, 17);
        /// <summary>
        /// Chain step: 24253 + 25 = 24278 for accessor 710.
        /// </summary>
        public static string CachedText709() => StringTable.Cache[709] ?? StringTable.DecodeAndCache(709, 24253, 25);
        public static string CachedText710() => StringTable.Cache[710] ?? StringTable.DecodeAndCache(710, 24278, 5);
        public static string CachedText711() => StringTable.Cache[711] ?? StringTable.DecodeAndCache(711, 24283, 29);
        public static string CachedText712() => StringTable.Cache[712] ?? StringTable.DecodeAndCache(712, 24312, 9);
        public static string CachedText713() => StringTable.Cache[713] ?? StringTable.DecodeAndCache(713, 24321, 24);
        /// <summary>
        /// 24345 + 4 = 24349 is the second argument of accessor 715.
        /// </summary>
        public static string CachedText714() => StringTable.Cache[714] ?? StringTable.DecodeAndCache(714, 24345, 4);
        public static string CachedText715() => StringTable.Cache[715] ?? StringTable.DecodeAndCache(715, 24349, 10);
        public static string CachedText716() => StringTable.Cache[716] ?? StringTable.DecodeAndCache(716, 24359, 8);
        public static string CachedText717() => StringTable.Cache[717] ?? StringTable.DecodeAndCache(717, 24367, 19);
        public static string CachedText718() => StringTable.Cache[718] ?? StringTable.DecodeAndCache(718, 24386, 24);
        public static string CachedText719() => StringTable.Cache[719] ?? StringTable.DecodeAndCache(719, 24410, 8);
        /// <summary>
        /// Chain step: 24418 + 14 = 24432.
        /// </summary>
        public static string CachedText720() => StringTable.Cache[720] ?? StringTable.DecodeAndCache(720, 24418, 14);
        public static string CachedText721() => StringTable.Cache[721] ?? StringTable.DecodeAndCache(721, 24432, 12);
        public static string CachedText722() => StringTable.Cache[722] ?? StringTable.DecodeAndCache(722, 24444, 23);
        public static string CachedText723() => StringTable.Cache[723] ?? StringTable.DecodeAndCache(723, 24467, 24);
        public static string CachedText724() => StringTable.Cache[724] ?? StringTable.DecodeAndCache(724, 24491, 24);
        public static string CachedText725() => StringTable.Cache[725] ?? StringTable.DecodeAndCache(725, 24515, 14);
        public static string CachedText726() => StringTable.Cache[726] ?? StringTable.DecodeAndCache(726, 24529, 12);
        /// <summary>
        /// 24541 + 23 = 24564 feeds accessor 728.
        /// </summary>
        public static string CachedText727() => StringTable.Cache[727] ?? StringTable.DecodeAndCache(727, 24541, 23);
        public static string CachedText728() => StringTable.Cache[728] ?? StringTable.DecodeAndCache(728, 24564, 25);
        public static string CachedText729() => StringTable.Cache[729] ?? StringTable.DecodeAndCache(729, 24589, 29);
        public static string CachedText730() => StringTable.Cache[730] ?? StringTable.DecodeAndCache(730, 24618, 9);
        public static string CachedText731() => StringTable.Cache[731] ?? StringTable.DecodeAndCache(731, 24627, 24);
        public static string CachedText732() => StringTable.Cache[732] ?? StringTable.DecodeAndCache(732, 24651, 27);
        public static string CachedText733() => StringTable.Cache[733] ?? StringTable.DecodeAndCache(733, 24678, 8);
        /// <summary>
        /// Chain step: 24686 + 23 = 24709, and accessor 735 repeats the 23.
        /// </summary>
        public static string CachedText734() => StringTable.Cache[734] ?? StringTable.DecodeAndCache(734, 24686, 23);
        public static string CachedText735() => StringTable.Cache[735] ?? StringTable.DecodeAndCache(735, 24709, 23);
        public static string CachedText736() => StringTable.Cache[736] ?? StringTable.DecodeAndCache(736, 24732, 13);
        public static string CachedText737() => StringTable.Cache[737] ?? StringTable.DecodeAndCache(737, 24745, 11);
        public static string CachedText738() => StringTable.Cache[738] ?? StringTable.DecodeAndCache(738, 24756, 22);
        public static string CachedText739() => StringTable.Cache[739] ?? StringTable.DecodeAndCache(739, 24778, 20);
        public static string CachedText740() => StringTable.Cache[740] ?? StringTable.DecodeAndCache(740, 24798, 16);
        /// <summary>
        /// 24814 + 11 = 24825 for accessor 742.
        /// </summary>
        public static string CachedText741() => StringTable.Cache[741] ?? StringTable.DecodeAndCache(741, 24814, 11);
        public static string CachedText742() => StringTable.Cache[742] ?? StringTable.DecodeAndCache(742, 24825, 17);
        public static string CachedText743() => StringTable.Cache[743] ?? StringTable.DecodeAndCache(743, 24842, 14);
        public static string CachedText744() => StringTable.Cache[744] ?? StringTable.DecodeAndCache(744, 24856, 20);
        public static string CachedText745() => StringTable.Cache[745] ?? StringTable.DecodeAndCache(745, 24876, 14);
        public static string CachedText746() => StringTable.Cache[746] ?? StringTable.DecodeAndCache(746, 24890, 12);
        public static string CachedText747() => StringTable.Cache[747] ?? StringTable.DecodeAndCache(747, 24902, 18);
        public static string CachedText748() => StringTable.Cache[748] ?? StringTable.DecodeAndCache(748, 24920, 24);
        public static string CachedText749() => StringTable.Cache[749] ?? StringTable.DecodeAndCache(749, 24944, 20);
        public static string CachedText750() => StringTable.Cache[750] ?? StringTable.DecodeAndCache(750, 24964, 15);
        public static string CachedText751() => StringTable.Cache[751] ?? StringTable.DecodeAndCache(751, 24979, 21);
        /// <summary>
        /// This accessor's second argument is exactly 25000 because the chain is cumulative: it is
        /// 19990 plus the sum of the third arguments of accessors 452 through 751.
        /// </summary>
        public static string CachedText752() => StringTable.Cache[752] ?? StringTable.DecodeAndCache(752, 25000, 18);
        public static string CachedText753() => StringTable.Cache[753] ?? StringTable.DecodeAndCache(753, 25018, 24);
        public static string CachedText754() => StringTable.Cache[754] ?? StringTable.DecodeAndCache(754, 25042, 18);
        public static string CachedText755() => StringTable.Cache[755] ?? StringTable.DecodeAndCache(755, 25060, 16);
        /// <summary>
        /// Third argument 73: 25076 + 73 = 25149.
        /// </summary>
        public static string CachedText756() => StringTable.Cache[756] ?? StringTable.DecodeAndCache(756, 25076, 73);
        /// <summary>
        /// Third argument 78, the largest in the table: 25149 + 78 = 25227.
        /// </summary>
        public static string CachedText757() => StringTable.Cache[757] ?? StringTable.DecodeAndCache(757, 25149, 78);
        public static string CachedText758() => StringTable.Cache[758] ?? StringTable.DecodeAndCache(758, 25227, 12);
        public static string CachedText759() => StringTable.Cache[759] ?? StringTable.DecodeAndCache(759, 25239, 23);
        public static string CachedText760() => StringTable.Cache[760] ?? StringTable.DecodeAndCache(760, 25262, 11);
        public static string CachedText761() => StringTable.Cache[761] ?? StringTable.DecodeAndCache(761, 25273, 27);
        public static string CachedText762() => StringTable.Cache[762] ?? StringTable.DecodeAndCache(762, 25300, 15);
        /// <summary>
        /// Chain step: 25315 + 16 = 25331 for accessor 764.
        /// </summary>
        public static string CachedText763() => StringTable.Cache[763] ?? StringTable.DecodeAndCache(763, 25315, 16);
        public static string CachedText764() => StringTable.Cache[764] ?? StringTable.DecodeAndCache(764, 25331, 23);
        public static string CachedText765() => StringTable.Cache[765] ?? StringTable.DecodeAndCache(765, 25354, 27);
        public static string CachedText766() => StringTable.Cache[766] ?? StringTable.DecodeAndCache(766, 25381, 15);
        public static string CachedText767() => StringTable.Cache[767] ?? StringTable.DecodeAndCache(767, 25396, 16);
        public static string CachedText768() => StringTable.Cache[768] ?? StringTable.DecodeAndCache(768, 25412, 22);
        public static string CachedText769() => StringTable.Cache[769] ?? StringTable.DecodeAndCache(769, 25434, 25);
        /// <summary>
        /// 25459 + 14 = 25473 is the second argument of accessor 771.
        /// </summary>
        public static string CachedText770() => StringTable.Cache[770] ?? StringTable.DecodeAndCache(770, 25459, 14);
        public static string CachedText771() => StringTable.Cache[771] ?? StringTable.DecodeAndCache(771, 25473, 15);
        public static string CachedText772() => StringTable.Cache[772] ?? StringTable.DecodeAndCache(772, 25488, 22);
        public static string CachedText773() => StringTable.Cache[773] ?? StringTable.DecodeAndCache(773, 25510, 18);
        public static string CachedText774() => StringTable.Cache[774] ?? StringTable.DecodeAndCache(774, 25528, 26);
        public static string CachedText775() => StringTable.Cache[775] ?? StringTable.DecodeAndCache(775, 25554, 21);
        public static string CachedText776() => StringTable.Cache[776] ?? StringTable.DecodeAndCache(776, 25575, 22);
        public static string CachedText777() => StringTable.Cache[777] ?? StringTable.DecodeAndCache(777, 25597, 20);
        public static string CachedText778() => StringTable.Cache[778] ?? StringTable.DecodeAndCache(778, 25617, 16);
        /// <summary>
        /// Chain step: 25633 + 27 = 25660.
        /// </summary>
        public static string CachedText779() => StringTable.Cache[779] ?? StringTable.DecodeAndCache(779, 25633, 27);
        public static string CachedText780() => StringTable.Cache[780] ?? StringTable.DecodeAndCache(780, 25660, 11);
        public static string CachedText781() => StringTable.Cache[781] ?? StringTable.DecodeAndCache(781, 25671, 11);
        public static string CachedText782() => StringTable.Cache[782] ?? StringTable.DecodeAndCache(782, 25682, 13);
        public static string CachedText783() => StringTable.Cache[783] ?? StringTable.DecodeAndCache(783, 25695, 24);
        public static string CachedText784() => StringTable.Cache[784] ?? StringTable.DecodeAndCache(784, 25719, 24);
        public static string CachedText785() => StringTable.Cache[785] ?? StringTable.DecodeAndCache(785, 25743, 20);
        /// <summary>
        /// 25763 + 31 = 25794 feeds accessor 787.
        /// </summary>
        public static string CachedText786() => StringTable.Cache[786] ?? StringTable.DecodeAndCache(786, 25763, 31);
        public static string CachedText787() => StringTable.Cache[787] ?? StringTable.DecodeAndCache(787, 25794, 15);
        public static string CachedText788() => StringTable.Cache[788] ?? StringTable.DecodeAndCache(788, 25809, 15);
        public static string CachedText789() => StringTable.Cache[789] ?? StringTable.DecodeAndCache(789, 25824, 17);
        public static string CachedText790() => StringTable.Cache[790] ?? StringTable.DecodeAndCache(790, 25841, 5);
        public static string CachedText791() => StringTable.Cache[791] ?? StringTable.DecodeAndCache(791, 25846, 13);
        public static string CachedText792() => StringTable.Cache[792] ?? StringTable.DecodeAndCache(792, 25859, 20);
        public static string CachedText793() => StringTable.Cache[793] ?? StringTable.DecodeAndCache(793, 25879, 13);
        /// <summary>
        /// Chain step: 25892 + 15 = 25907 for accessor 795.
        /// </summary>
        public static string CachedText794() => StringTable.Cache[794] ?? StringTable.DecodeAndCache(794, 25892, 15);
        public static string CachedText795() => StringTable.Cache[795] ?? StringTable.DecodeAndCache(795, 25907, 18);
        public static string CachedText796() => StringTable.Cache[796] ?? StringTable.DecodeAndCache(796, 25925, 24);
        public static string CachedText797() => StringTable.Cache[797] ?? StringTable.DecodeAndCache(797, 25949, 18);
        public static string CachedText798() => StringTable.Cache[798] ?? StringTable.DecodeAndCache(798, 25967, 16);
        public static string CachedText799() => StringTable.Cache[799] ?? StringTable.DecodeAndCache(799, 25983, 9);
        /// <summary>
        /// After the 348 accessors 452 through 799, the chain stands at 25992, which is 6002 above
        /// its start.
        /// </summary>
        public static string CachedText800() => StringTable.Cache[800] ?? StringTable.DecodeAndCache(800, 25992, 17);
        public static string CachedText801() => StringTable.Cache[801] ?? StringTable.DecodeAndCache(801, 26009, 24);
        public static string CachedText802() => StringTable.Cache[802] ?? StringTable.DecodeAndCache(802, 26033, 17);
        public static string CachedText803() => StringTable.Cache[803] ?? StringTable.DecodeAndCache(803, 26050, 19);
        public static string CachedText804() => StringTable.Cache[804] ?? StringTable.DecodeAndCache(804, 26069, 22);
        public static string CachedText805() => StringTable.Cache[805] ?? StringTable.DecodeAndCache(805, 26091, 28);
        public static string CachedText806() => StringTable.Cache[806] ?? StringTable.DecodeAndCache(806, 26119, 22);
        public static string CachedText807() => StringTable.Cache[807] ?? StringTable.DecodeAndCache(807, 26141, 20);
        /// <summary>
        /// 26161 + 29 = 26190 is the second argument of accessor 809.
        /// </summary>
        public static string CachedText808() => StringTable.Cache[808] ?? StringTable.DecodeAndCache(808, 26161, 29);
        public static string CachedText809() => StringTable.Cache[809] ?? StringTable.DecodeAndCache(809, 26190, 8);
        public static string CachedText810() => StringTable.Cache[810] ?? StringTable.DecodeAndCache(810, 26198, 10);
        public static string CachedText811() => StringTable.Cache[811] ?? StringTable.DecodeAndCache(811, 26208, 9);
        public static string CachedText812() => StringTable.Cache[812] ?? StringTable.DecodeAndCache(812, 26217, 17);
        public static string CachedText813() => StringTable.Cache[813] ?? StringTable.DecodeAndCache(813, 26234, 14);
        public static string CachedText814() => StringTable.Cache[814] ?? StringTable.DecodeAndCache(814, 26248, 24);
        /// <summary>
        /// Chain step: 26272 + 33 = 26305.
        /// </summary>
        public static string CachedText815() => StringTable.Cache[815] ?? StringTable.DecodeAndCache(815, 26272, 33);
        public static string CachedText816() => StringTable.Cache[816] ?? StringTable.DecodeAndCache(816, 26305, 12);
        public static string CachedText817() => StringTable.Cache[817] ?? StringTable.DecodeAndCache(817, 26317, 14);
        public static string CachedText818() => StringTable.Cache[818] ?? StringTable.DecodeAndCache(818, 26331, 13);
        public static string CachedText819() => StringTable.Cache[819] ?? StringTable.DecodeAndCache(819, 26344, 21);
        public static string CachedText820() => StringTable.Cache[820] ?? StringTable.DecodeAndCache(820, 26365, 22);
        public static string CachedText821() => StringTable.Cache[821] ?? StringTable.DecodeAndCache(821, 26387, 26);
        public static string CachedText822() => StringTable.Cache[822] ?? StringTable.DecodeAndCache(822, 26413, 21);
        /// <summary>
        /// 26434 + 22 = 26456 for accessor 824.
        /// </summary>
        public static string CachedText823() => StringTable.Cache[823] ?? StringTable.DecodeAndCache(823, 26434, 22);
        public static string CachedText824() => StringTable.Cache[824] ?? StringTable.DecodeAndCache(824, 26456, 21);
        public static string CachedText825() => StringTable.Cache[825] ?? StringTable.DecodeAndCache(825, 26477, 24);
        public static string CachedText826() => StringTable.Cache[826] ?? StringTable.DecodeAndCache(826, 26501, 20);
        public static string CachedText827() => StringTable.Cache[827] ?? StringTable.DecodeAndCache(827, 26521, 21);
        public static string CachedText828() => StringTable.Cache[828] ?? StringTable.DecodeAndCache(828, 26542, 16);
        /// <summary>
        /// Chain step: 26558 + 6 = 26564.
        /// </summary>
        public static string CachedText829() => StringTable.Cache[829] ?? StringTable.DecodeAndCache(829, 26558, 6);
        public static string CachedText830() => StringTable.Cache[830] ?? StringTable.DecodeAndCache(830, 26564, 21);
        public static string CachedText831() => StringTable.Cache[831] ?? StringTable.DecodeAndCache(831, 26585, 12);
        public static string CachedText832() => StringTable.Cache[832] ?? StringTable.DecodeAndCache(832, 26597, 20);
        public static string CachedText833() => StringTable.Cache[833] ?? StringTable.DecodeAndCache(833, 26617, 10);
        public static string CachedText834() => StringTable.Cache[834] ?? StringTable.DecodeAndCache(834, 26627, 25);
        public static string CachedText835() => StringTable.Cache[835] ?? StringTable.DecodeAndCache(835, 26652, 16);
        /// <summary>
        /// 26668 + 28 = 26696 feeds accessor 837.
        /// </summary>
        public static string CachedText836() => StringTable.Cache[836] ?? StringTable.DecodeAndCache(836, 26668, 28);
        public static string CachedText837() => StringTable.Cache[837] ?? StringTable.DecodeAndCache(837, 26696, 12);
        public static string CachedText838() => StringTable.Cache[838] ?? StringTable.DecodeAndCache(838, 26708, 16);
        public static string CachedText839() => StringTable.Cache[839] ?? StringTable.DecodeAndCache(839, 26724, 9);
        public static string CachedText840() => StringTable.Cache[840] ?? StringTable.DecodeAndCache(840, 26733, 17);
        /// <summary>
        /// Chain step: 26750 + 31 = 26781.
        /// </summary>
        public static string CachedText841() => StringTable.Cache[841] ?? StringTable.DecodeAndCache(841, 26750, 31);
        public static string CachedText842() => StringTable.Cache[842] ?? StringTable.DecodeAndCache(842, 26781, 24);
        public static string CachedText843() => StringTable.Cache[843] ?? StringTable.DecodeAndCache(843, 26805, 20);
        public static string CachedText844() => StringTable.Cache[844] ?? StringTable.DecodeAndCache(844, 26825, 13);
        public static string CachedText845() => StringTable.Cache[845] ?? StringTable.DecodeAndCache(845, 26838, 21);
        /// <summary>
        /// Third argument 35, the same as the first accessor's: 26859 + 35 = 26894.
        /// </summary>
        public static string CachedText846() => StringTable.Cache[846] ?? StringTable.DecodeAndCache(846, 26859, 35);
        public static string CachedText847() => StringTable.Cache[847] ?? StringTable.DecodeAndCache(847, 26894, 28);
        public static string CachedText848() => StringTable.Cache[848] ?? StringTable.DecodeAndCache(848, 26922, 16);
        public static string CachedText849() => StringTable.Cache[849] ?? StringTable.DecodeAndCache(849, 26938, 19);
        public static string CachedText850() => StringTable.Cache[850] ?? StringTable.DecodeAndCache(850, 26957, 19);
        public static string CachedText851() => StringTable.Cache[851] ?? StringTable.DecodeAndCache(851, 26976, 9);
        public static string CachedText852() => StringTable.Cache[852] ?? StringTable.DecodeAndCache(852, 26985, 24);
        public static string CachedText853() => StringTable.Cache[853] ?? StringTable.DecodeAndCache(853, 27009, 22);
        public static string CachedText854() => StringTable.Cache[854] ?? StringTable.DecodeAndCache(854, 27031, 15);
        public static string CachedText855() => StringTable.Cache[855] ?? StringTable.DecodeAndCache(855, 27046, 15);
        /// <summary>
        /// 27061 + 6 = 27067 for accessor 857.
        /// </summary>
        public static string CachedText856() => StringTable.Cache[856] ?? StringTable.DecodeAndCache(856, 27061, 6);
        public static string CachedText857() => StringTable.Cache[857] ?? StringTable.DecodeAndCache(857, 27067, 12);
        public static string CachedText858() => StringTable.Cache[858] ?? StringTable.DecodeAndCache(858, 27079, 9);
        public static string CachedText859() => StringTable.Cache[859] ?? StringTable.DecodeAndCache(859, 27088, 10);
        public static string CachedText860() => StringTable.Cache[860] ?? StringTable.DecodeAndCache(860, 27098, 13);
        public static string CachedText861() => StringTable.Cache[861] ?? StringTable.DecodeAndCache(861, 27111, 19);
        public static string CachedText862() => StringTable.Cache[862] ?? StringTable.DecodeAndCache(862, 27130, 10);
        public static string CachedText863() => StringTable.Cache[863] ?? StringTable.DecodeAndCache(863, 27140, 16);
        /// <summary>
        /// Chain step: 27156 + 13 = 27169.
        /// </summary>
        public static string CachedText864() => StringTable.Cache[864] ?? StringTable.DecodeAndCache(864, 27156, 13);
        public static string CachedText865() => StringTable.Cache[865] ?? StringTable.DecodeAndCache(865, 27169, 14);
        public static string CachedText866() => StringTable.Cache[866] ?? StringTable.DecodeAndCache(866, 27183, 23);
        public static string CachedText867() => StringTable.Cache[867] ?? StringTable.DecodeAndCache(867, 27206, 17);
        public static string CachedText868() => StringTable.Cache[868] ?? StringTable.DecodeAndCache(868, 27223, 10);
        public static string CachedText869() => StringTable.Cache[869] ?? StringTable.DecodeAndCache(869, 27233, 10);
        public static string CachedText870() => StringTable.Cache[870] ?? StringTable.DecodeAndCache(870, 27243, 6);
        /// <summary>
        /// Three consecutive third arguments of 14: 27249, 27263, 27277, and then 27291 for
        /// accessor 874.
        /// </summary>
        public static string CachedText871() => StringTable.Cache[871] ?? StringTable.DecodeAndCache(871, 27249, 14);
        public static string CachedText872() => StringTable.Cache[872] ?? StringTable.DecodeAndCache(872, 27263, 14);
        public static string CachedText873() => StringTable.Cache[873] ?? StringTable.DecodeAndCache(873, 27277, 14);
        public static string CachedText874() => StringTable.Cache[874] ?? StringTable.DecodeAndCache(874, 27291, 10);
        public static string CachedText875() => StringTable.Cache[875] ?? StringTable.DecodeAndCache(875, 27301, 17);
        public static string CachedText876() => StringTable.Cache[876] ?? StringTable.DecodeAndCache(876, 27318, 14);
        public static string CachedText877() => StringTable.Cache[877] ?? StringTable.DecodeAndCache(877, 27332, 10);
        public static string CachedText878() => StringTable.Cache[878] ?? StringTable.DecodeAndCache(878, 27342, 12);
        public static string CachedText879() => StringTable.Cache[879] ?? StringTable.DecodeAndCache(879, 27354, 11);
        /// <summary>
        /// Chain step: 27365 + 26 = 27391 for accessor 881.
        /// </summary>
        public static string CachedText880() => StringTable.Cache[880] ?? StringTable.DecodeAndCache(880, 27365, 26);
        public static string CachedText881() => StringTable.Cache[881] ?? StringTable.DecodeAndCache(881, 27391, 21);
        public static string CachedText882() => StringTable.Cache[882] ?? StringTable.DecodeAndCache(882, 27412, 18);
        public static string CachedText883() => StringTable.Cache[883] ?? StringTable.DecodeAndCache(883, 27430, 14);
        public static string CachedText884() => StringTable.Cache[884] ?? StringTable.DecodeAndCache(884, 27444, 16);
        public static string CachedText885() => StringTable.Cache[885] ?? StringTable.DecodeAndCache(885, 27460, 19);
        public static string CachedText886() => StringTable.Cache[886] ?? StringTable.DecodeAndCache(886, 27479, 15);
        /// <summary>
        /// 27494 + 4 = 27498 is the second argument of accessor 888.
        /// </summary>
        public static string CachedText887() => StringTable.Cache[887] ?? StringTable.DecodeAndCache(887, 27494, 4);
        public static string CachedText888() => StringTable.Cache[888] ?? StringTable.DecodeAndCache(888, 27498, 11);
        public static string CachedText889() => StringTable.Cache[889] ?? StringTable.DecodeAndCache(889, 27509, 21);
        public static string CachedText890() => StringTable.Cache[890] ?? StringTable.DecodeAndCache(890, 27530, 8);
        public static string CachedText891() => StringTable.Cache[891] ?? StringTable.DecodeAndCache(891, 27538, 15);
        public static string CachedText892() => StringTable.Cache[892] ?? StringTable.DecodeAndCache(892, 27553, 15);
        /// <summary>
        /// Chain step: 27568 + 9 = 27577.
        /// </summary>
        public static string CachedText893() => StringTable.Cache[893] ?? StringTable.DecodeAndCache(893, 27568, 9);
        public static string CachedText894() => StringTable.Cache[894] ?? StringTable.DecodeAndCache(894, 27577, 11);
        public static string CachedText895() => StringTable.Cache[895] ?? StringTable.DecodeAndCache(895, 27588, 15);
        public static string CachedText896() => StringTable.Cache[896] ?? StringTable.DecodeAndCache(896, 27603, 14);
        /// <summary>
        /// Third argument 40, and then 42 on the next line: 27617 + 40 = 27657, and 27657 + 42 =
        /// 27699.
        /// </summary>
        public static string CachedText897() => StringTable.Cache[897] ?? StringTable.DecodeAndCache(897, 27617, 40);
        public static string CachedText898() => StringTable.Cache[898] ?? StringTable.DecodeAndCache(898, 27657, 42);
        public static string CachedText899() => StringTable.Cache[899] ?? StringTable.DecodeAndCache(899, 27699, 22);
        /// <summary>
        /// Accessors 900 to 902 all use the third argument 24: 27721, 27745, 27769.
        /// </summary>
        public static string CachedText900() => StringTable.Cache[900] ?? StringTable.DecodeAndCache(900, 27721, 24);
        public static string CachedText901() => StringTable.Cache[901] ?? StringTable.DecodeAndCache(901, 27745, 24);
        /// <summary>
        /// The last accessor ends the chain at 27769 + 24 = 27793. Over all 451 accessors the third
        /// arguments sum to 27793 - 19990 = 7803, and they range from 1 to 78.
        /// </summary>
        public static string CachedText902() => StringTable.Cache[902] ?? StringTable.DecodeAndCache(902, 27769, 24);
    }
}
