/*
 * Exposes 242 parameterless static accessors on the partial StringTable class, numbered 5186
 * through 5427, and each returns a string by index. An accessor first reads Cache at its own
 * number and returns that value if it is not null. If the slot is null, it calls DecodeAndCache
 * with the same number, a start offset and a length. The offsets form one unbroken run: each entry
 * starts where the one before it ends, from 181748 up to 186530, which spans 4782 units. The
 * accessors share no state except Cache and need no particular order of calls.
 */
namespace App.Resources
{
    internal partial class StringTable
    {
        /// <summary>
        /// On each accessor here, the number in the method name, the Cache index and the first
        /// argument to DecodeAndCache are the same value, here 5186. If one of the three drifts,
        /// the accessor reads one slot but hands a different number to DecodeAndCache. The second
        /// argument is the start offset and the third is the length: 181748 plus 15 gives 181763,
        /// which is exactly where the next entry starts.
        /// </summary>
        public static string StringValue5186() => Cache[5186] ?? DecodeAndCache(5186, 181748, 15);
        /// <summary>
        /// The ?? operator falls through only when Cache[5187] is null, so a cached empty string is
        /// returned as is and does not cause another call. Whether a later call is served from
        /// Cache depends on DecodeAndCache filling slot 5187, which this expression does not do
        /// itself.
        /// </summary>
        public static string StringValue5187() => Cache[5187] ?? DecodeAndCache(5187, 181763, 9);
        public static string StringValue5188() => Cache[5188] ?? DecodeAndCache(5188, 181772, 16);
        public static string StringValue5189() => Cache[5189] ?? DecodeAndCache(5189, 181788, 9);
        public static string StringValue5190() => Cache[5190] ?? DecodeAndCache(5190, 181797, 11);
        public static string StringValue5191() => Cache[5191] ?? DecodeAndCache(5191, 181808, 6);
        public static string StringValue5192() => Cache[5192] ?? DecodeAndCache(5192, 181814, 12);
        public static string StringValue5193() => Cache[5193] ?? DecodeAndCache(5193, 181826, 6);
        public static string StringValue5194() => Cache[5194] ?? DecodeAndCache(5194, 181832, 13);
        /// <summary>
        /// Offsets are absolute positions, not deltas, so at run time the entry for 5195 does not
        /// depend on its neighbours. The run only matters when lengths are edited: growing this
        /// span past 18 would make it overlap 5196, which starts at 181863.
        /// </summary>
        public static string StringValue5195() => Cache[5195] ?? DecodeAndCache(5195, 181845, 18);
        public static string StringValue5196() => Cache[5196] ?? DecodeAndCache(5196, 181863, 14);
        public static string StringValue5197() => Cache[5197] ?? DecodeAndCache(5197, 181877, 19);
        public static string StringValue5198() => Cache[5198] ?? DecodeAndCache(5198, 181896, 13);
        public static string StringValue5199() => Cache[5199] ?? DecodeAndCache(5199, 181909, 15);
        public static string StringValue5200() => Cache[5200] ?? DecodeAndCache(5200, 181924, 16);
        public static string StringValue5201() => Cache[5201] ?? DecodeAndCache(5201, 181940, 10);
        /// <summary>
        /// The expression takes no lock, so two threads that both find slot 5202 null can each call
        /// DecodeAndCache for it. Whatever DecodeAndCache returns on that path is handed straight
        /// back to the caller.
        /// </summary>
        public static string StringValue5202() => Cache[5202] ?? DecodeAndCache(5202, 181950, 19);
        public static string StringValue5203() => Cache[5203] ?? DecodeAndCache(5203, 181969, 23);
        public static string StringValue5204() => Cache[5204] ?? DecodeAndCache(5204, 181992, 15);
        public static string StringValue5205() => Cache[5205] ?? DecodeAndCache(5205, 182007, 12);
        public static string StringValue5206() => Cache[5206] ?? DecodeAndCache(5206, 182019, 9);
        public static string StringValue5207() => Cache[5207] ?? DecodeAndCache(5207, 182028, 13);
        public static string StringValue5208() => Cache[5208] ?? DecodeAndCache(5208, 182041, 6);
        public static string StringValue5209() => Cache[5209] ?? DecodeAndCache(5209, 182047, 18);
        public static string StringValue5210() => Cache[5210] ?? DecodeAndCache(5210, 182065, 6);
        public static string StringValue5211() => Cache[5211] ?? DecodeAndCache(5211, 182071, 19);
        public static string StringValue5212() => Cache[5212] ?? DecodeAndCache(5212, 182090, 13);
        public static string StringValue5213() => Cache[5213] ?? DecodeAndCache(5213, 182103, 18);
        public static string StringValue5214() => Cache[5214] ?? DecodeAndCache(5214, 182121, 9);
        public static string StringValue5215() => Cache[5215] ?? DecodeAndCache(5215, 182130, 19);
        public static string StringValue5216() => Cache[5216] ?? DecodeAndCache(5216, 182149, 14);
        public static string StringValue5217() => Cache[5217] ?? DecodeAndCache(5217, 182163, 11);
        public static string StringValue5218() => Cache[5218] ?? DecodeAndCache(5218, 182174, 12);
        public static string StringValue5219() => Cache[5219] ?? DecodeAndCache(5219, 182186, 5);
        /// <summary>
        /// Two longer spans sit back to back here. 182191 plus 27 reaches 182218, where 5221
        /// begins, and 182218 plus 25 reaches 182243 for 5222. Editing either length means moving
        /// the start of each later entry by the same difference.
        /// </summary>
        public static string StringValue5220() => Cache[5220] ?? DecodeAndCache(5220, 182191, 27);
        public static string StringValue5221() => Cache[5221] ?? DecodeAndCache(5221, 182218, 25);
        public static string StringValue5222() => Cache[5222] ?? DecodeAndCache(5222, 182243, 9);
        public static string StringValue5223() => Cache[5223] ?? DecodeAndCache(5223, 182252, 15);
        public static string StringValue5224() => Cache[5224] ?? DecodeAndCache(5224, 182267, 10);
        public static string StringValue5225() => Cache[5225] ?? DecodeAndCache(5225, 182277, 6);
        public static string StringValue5226() => Cache[5226] ?? DecodeAndCache(5226, 182283, 16);
        /// <summary>
        /// A length of 36 from 182299 ends at 182335, the start of 5228. Span sizes vary widely
        /// from one accessor to the next, so a length can't be inferred from the neighbouring
        /// values.
        /// </summary>
        public static string StringValue5227() => Cache[5227] ?? DecodeAndCache(5227, 182299, 36);
        public static string StringValue5228() => Cache[5228] ?? DecodeAndCache(5228, 182335, 14);
        public static string StringValue5229() => Cache[5229] ?? DecodeAndCache(5229, 182349, 46);
        public static string StringValue5230() => Cache[5230] ?? DecodeAndCache(5230, 182395, 28);
        /// <summary>
        /// With 67 units from 182423, this span ends at 182490, where 5232 starts. It is one of the
        /// longer entries in the first half of the range.
        /// </summary>
        public static string StringValue5231() => Cache[5231] ?? DecodeAndCache(5231, 182423, 67);
        public static string StringValue5232() => Cache[5232] ?? DecodeAndCache(5232, 182490, 31);
        public static string StringValue5233() => Cache[5233] ?? DecodeAndCache(5233, 182521, 24);
        public static string StringValue5234() => Cache[5234] ?? DecodeAndCache(5234, 182545, 50);
        public static string StringValue5235() => Cache[5235] ?? DecodeAndCache(5235, 182595, 10);
        public static string StringValue5236() => Cache[5236] ?? DecodeAndCache(5236, 182605, 18);
        public static string StringValue5237() => Cache[5237] ?? DecodeAndCache(5237, 182623, 12);
        public static string StringValue5238() => Cache[5238] ?? DecodeAndCache(5238, 182635, 20);
        public static string StringValue5239() => Cache[5239] ?? DecodeAndCache(5239, 182655, 17);
        public static string StringValue5240() => Cache[5240] ?? DecodeAndCache(5240, 182672, 15);
        public static string StringValue5241() => Cache[5241] ?? DecodeAndCache(5241, 182687, 21);
        public static string StringValue5242() => Cache[5242] ?? DecodeAndCache(5242, 182708, 19);
        public static string StringValue5243() => Cache[5243] ?? DecodeAndCache(5243, 182727, 14);
        public static string StringValue5244() => Cache[5244] ?? DecodeAndCache(5244, 182741, 12);
        public static string StringValue5245() => Cache[5245] ?? DecodeAndCache(5245, 182753, 20);
        public static string StringValue5246() => Cache[5246] ?? DecodeAndCache(5246, 182773, 18);
        public static string StringValue5247() => Cache[5247] ?? DecodeAndCache(5247, 182791, 20);
        public static string StringValue5248() => Cache[5248] ?? DecodeAndCache(5248, 182811, 18);
        public static string StringValue5249() => Cache[5249] ?? DecodeAndCache(5249, 182829, 13);
        public static string StringValue5250() => Cache[5250] ?? DecodeAndCache(5250, 182842, 11);
        public static string StringValue5251() => Cache[5251] ?? DecodeAndCache(5251, 182853, 19);
        /// <summary>
        /// 5252 takes 55 units from 182872 and ends at 182927, the start of 5253, which drops back
        /// to 17.
        /// </summary>
        public static string StringValue5252() => Cache[5252] ?? DecodeAndCache(5252, 182872, 55);
        public static string StringValue5253() => Cache[5253] ?? DecodeAndCache(5253, 182927, 17);
        public static string StringValue5254() => Cache[5254] ?? DecodeAndCache(5254, 182944, 13);
        public static string StringValue5255() => Cache[5255] ?? DecodeAndCache(5255, 182957, 11);
        public static string StringValue5256() => Cache[5256] ?? DecodeAndCache(5256, 182968, 40);
        public static string StringValue5257() => Cache[5257] ?? DecodeAndCache(5257, 183008, 13);
        public static string StringValue5258() => Cache[5258] ?? DecodeAndCache(5258, 183021, 21);
        public static string StringValue5259() => Cache[5259] ?? DecodeAndCache(5259, 183042, 18);
        public static string StringValue5260() => Cache[5260] ?? DecodeAndCache(5260, 183060, 16);
        public static string StringValue5261() => Cache[5261] ?? DecodeAndCache(5261, 183076, 22);
        public static string StringValue5262() => Cache[5262] ?? DecodeAndCache(5262, 183098, 20);
        public static string StringValue5263() => Cache[5263] ?? DecodeAndCache(5263, 183118, 15);
        public static string StringValue5264() => Cache[5264] ?? DecodeAndCache(5264, 183133, 13);
        public static string StringValue5265() => Cache[5265] ?? DecodeAndCache(5265, 183146, 21);
        public static string StringValue5266() => Cache[5266] ?? DecodeAndCache(5266, 183167, 19);
        public static string StringValue5267() => Cache[5267] ?? DecodeAndCache(5267, 183186, 21);
        public static string StringValue5268() => Cache[5268] ?? DecodeAndCache(5268, 183207, 19);
        public static string StringValue5269() => Cache[5269] ?? DecodeAndCache(5269, 183226, 14);
        public static string StringValue5270() => Cache[5270] ?? DecodeAndCache(5270, 183240, 12);
        public static string StringValue5271() => Cache[5271] ?? DecodeAndCache(5271, 183252, 20);
        /// <summary>
        /// 183272 plus 58 gives 183330, where 5273 begins with a span of 18.
        /// </summary>
        public static string StringValue5272() => Cache[5272] ?? DecodeAndCache(5272, 183272, 58);
        public static string StringValue5273() => Cache[5273] ?? DecodeAndCache(5273, 183330, 18);
        public static string StringValue5274() => Cache[5274] ?? DecodeAndCache(5274, 183348, 14);
        /// <summary>
        /// Two long spans follow each other. 5275 takes 61 from 183362 and ends at 183423, and 5276
        /// takes 50 from there and ends at 183473.
        /// </summary>
        public static string StringValue5275() => Cache[5275] ?? DecodeAndCache(5275, 183362, 61);
        public static string StringValue5276() => Cache[5276] ?? DecodeAndCache(5276, 183423, 50);
        public static string StringValue5277() => Cache[5277] ?? DecodeAndCache(5277, 183473, 13);
        public static string StringValue5278() => Cache[5278] ?? DecodeAndCache(5278, 183486, 58);
        public static string StringValue5279() => Cache[5279] ?? DecodeAndCache(5279, 183544, 19);
        public static string StringValue5280() => Cache[5280] ?? DecodeAndCache(5280, 183563, 19);
        public static string StringValue5281() => Cache[5281] ?? DecodeAndCache(5281, 183582, 9);
        public static string StringValue5282() => Cache[5282] ?? DecodeAndCache(5282, 183591, 16);
        public static string StringValue5283() => Cache[5283] ?? DecodeAndCache(5283, 183607, 15);
        /// <summary>
        /// The shortest spans so far begin here: 5284 takes 2 units from 183622 and ends at 183624,
        /// where 5285 continues with 8. On each accessor in this part the length argument is at
        /// least 1, so none passes a zero-length span.
        /// </summary>
        public static string StringValue5284() => Cache[5284] ?? DecodeAndCache(5284, 183622, 2);
        public static string StringValue5285() => Cache[5285] ?? DecodeAndCache(5285, 183624, 8);
        public static string StringValue5286() => Cache[5286] ?? DecodeAndCache(5286, 183632, 5);
        public static string StringValue5287() => Cache[5287] ?? DecodeAndCache(5287, 183637, 6);
        /// <summary>
        /// 183643 plus 26 gives 183669 for 5289, and 183669 plus 28 gives 183697 for 5290.
        /// </summary>
        public static string StringValue5288() => Cache[5288] ?? DecodeAndCache(5288, 183643, 26);
        public static string StringValue5289() => Cache[5289] ?? DecodeAndCache(5289, 183669, 28);
        public static string StringValue5290() => Cache[5290] ?? DecodeAndCache(5290, 183697, 20);
        public static string StringValue5291() => Cache[5291] ?? DecodeAndCache(5291, 183717, 7);
        public static string StringValue5292() => Cache[5292] ?? DecodeAndCache(5292, 183724, 2);
        public static string StringValue5293() => Cache[5293] ?? DecodeAndCache(5293, 183726, 16);
        public static string StringValue5294() => Cache[5294] ?? DecodeAndCache(5294, 183742, 14);
        public static string StringValue5295() => Cache[5295] ?? DecodeAndCache(5295, 183756, 54);
        public static string StringValue5296() => Cache[5296] ?? DecodeAndCache(5296, 183810, 9);
        public static string StringValue5297() => Cache[5297] ?? DecodeAndCache(5297, 183819, 50);
        /// <summary>
        /// Four small spans run back to back. 183869 plus 4 gives 183873, plus 3 gives 183876, plus
        /// 4 gives 183880, and plus 4 gives 183884, the start of 5302.
        /// </summary>
        public static string StringValue5298() => Cache[5298] ?? DecodeAndCache(5298, 183869, 4);
        public static string StringValue5299() => Cache[5299] ?? DecodeAndCache(5299, 183873, 3);
        public static string StringValue5300() => Cache[5300] ?? DecodeAndCache(5300, 183876, 4);
        public static string StringValue5301() => Cache[5301] ?? DecodeAndCache(5301, 183880, 4);
        public static string StringValue5302() => Cache[5302] ?? DecodeAndCache(5302, 183884, 9);
        public static string StringValue5303() => Cache[5303] ?? DecodeAndCache(5303, 183893, 10);
        /// <summary>
        /// 5304 and 5305 take 64 and 65 units. 183903 plus 64 lands on 183967, and 183967 plus 65
        /// lands on 184032, the start of 5306.
        /// </summary>
        public static string StringValue5304() => Cache[5304] ?? DecodeAndCache(5304, 183903, 64);
        public static string StringValue5305() => Cache[5305] ?? DecodeAndCache(5305, 183967, 65);
        public static string StringValue5306() => Cache[5306] ?? DecodeAndCache(5306, 184032, 35);
        public static string StringValue5307() => Cache[5307] ?? DecodeAndCache(5307, 184067, 21);
        public static string StringValue5308() => Cache[5308] ?? DecodeAndCache(5308, 184088, 36);
        public static string StringValue5309() => Cache[5309] ?? DecodeAndCache(5309, 184124, 3);
        /// <summary>
        /// From 5310 on, many spans are one or two units long. 184127, 184128, 184129 and 184130
        /// each hold 1, so each of these accessors uses exactly one position and the next offset is
        /// one higher.
        /// </summary>
        public static string StringValue5310() => Cache[5310] ?? DecodeAndCache(5310, 184127, 1);
        public static string StringValue5311() => Cache[5311] ?? DecodeAndCache(5311, 184128, 1);
        public static string StringValue5312() => Cache[5312] ?? DecodeAndCache(5312, 184129, 1);
        public static string StringValue5313() => Cache[5313] ?? DecodeAndCache(5313, 184130, 1);
        public static string StringValue5314() => Cache[5314] ?? DecodeAndCache(5314, 184131, 2);
        public static string StringValue5315() => Cache[5315] ?? DecodeAndCache(5315, 184133, 2);
        public static string StringValue5316() => Cache[5316] ?? DecodeAndCache(5316, 184135, 1);
        public static string StringValue5317() => Cache[5317] ?? DecodeAndCache(5317, 184136, 2);
        public static string StringValue5318() => Cache[5318] ?? DecodeAndCache(5318, 184138, 1);
        public static string StringValue5319() => Cache[5319] ?? DecodeAndCache(5319, 184139, 1);
        public static string StringValue5320() => Cache[5320] ?? DecodeAndCache(5320, 184140, 1);
        public static string StringValue5321() => Cache[5321] ?? DecodeAndCache(5321, 184141, 2);
        public static string StringValue5322() => Cache[5322] ?? DecodeAndCache(5322, 184143, 1);
        public static string StringValue5323() => Cache[5323] ?? DecodeAndCache(5323, 184144, 1);
        public static string StringValue5324() => Cache[5324] ?? DecodeAndCache(5324, 184145, 2);
        public static string StringValue5325() => Cache[5325] ?? DecodeAndCache(5325, 184147, 2);
        public static string StringValue5326() => Cache[5326] ?? DecodeAndCache(5326, 184149, 1);
        public static string StringValue5327() => Cache[5327] ?? DecodeAndCache(5327, 184150, 1);
        public static string StringValue5328() => Cache[5328] ?? DecodeAndCache(5328, 184151, 2);
        public static string StringValue5329() => Cache[5329] ?? DecodeAndCache(5329, 184153, 2);
        public static string StringValue5330() => Cache[5330] ?? DecodeAndCache(5330, 184155, 3);
        public static string StringValue5331() => Cache[5331] ?? DecodeAndCache(5331, 184158, 4);
        public static string StringValue5332() => Cache[5332] ?? DecodeAndCache(5332, 184162, 2);
        public static string StringValue5333() => Cache[5333] ?? DecodeAndCache(5333, 184164, 3);
        public static string StringValue5334() => Cache[5334] ?? DecodeAndCache(5334, 184167, 2);
        public static string StringValue5335() => Cache[5335] ?? DecodeAndCache(5335, 184169, 2);
        public static string StringValue5336() => Cache[5336] ?? DecodeAndCache(5336, 184171, 3);
        public static string StringValue5337() => Cache[5337] ?? DecodeAndCache(5337, 184174, 2);
        public static string StringValue5338() => Cache[5338] ?? DecodeAndCache(5338, 184176, 7);
        public static string StringValue5339() => Cache[5339] ?? DecodeAndCache(5339, 184183, 7);
        /// <summary>
        /// The run of spans of one to four units continues. 184190 plus 1 gives 184191 for 5341,
        /// which takes 4 and hands over at 184195.
        /// </summary>
        public static string StringValue5340() => Cache[5340] ?? DecodeAndCache(5340, 184190, 1);
        public static string StringValue5341() => Cache[5341] ?? DecodeAndCache(5341, 184191, 4);
        public static string StringValue5342() => Cache[5342] ?? DecodeAndCache(5342, 184195, 2);
        public static string StringValue5343() => Cache[5343] ?? DecodeAndCache(5343, 184197, 3);
        public static string StringValue5344() => Cache[5344] ?? DecodeAndCache(5344, 184200, 2);
        public static string StringValue5345() => Cache[5345] ?? DecodeAndCache(5345, 184202, 4);
        public static string StringValue5346() => Cache[5346] ?? DecodeAndCache(5346, 184206, 3);
        public static string StringValue5347() => Cache[5347] ?? DecodeAndCache(5347, 184209, 4);
        /// <summary>
        /// Lengths grow again from here. 184213 plus 9 gives 184222, then 11 reaches 184233 and 17
        /// reaches 184250.
        /// </summary>
        public static string StringValue5348() => Cache[5348] ?? DecodeAndCache(5348, 184213, 9);
        public static string StringValue5349() => Cache[5349] ?? DecodeAndCache(5349, 184222, 11);
        public static string StringValue5350() => Cache[5350] ?? DecodeAndCache(5350, 184233, 17);
        public static string StringValue5351() => Cache[5351] ?? DecodeAndCache(5351, 184250, 11);
        public static string StringValue5352() => Cache[5352] ?? DecodeAndCache(5352, 184261, 17);
        public static string StringValue5353() => Cache[5353] ?? DecodeAndCache(5353, 184278, 20);
        public static string StringValue5354() => Cache[5354] ?? DecodeAndCache(5354, 184298, 22);
        public static string StringValue5355() => Cache[5355] ?? DecodeAndCache(5355, 184320, 21);
        /// <summary>
        /// 184341 plus 27 gives 184368, the start of 5357 with 18 units.
        /// </summary>
        public static string StringValue5356() => Cache[5356] ?? DecodeAndCache(5356, 184341, 27);
        public static string StringValue5357() => Cache[5357] ?? DecodeAndCache(5357, 184368, 18);
        public static string StringValue5358() => Cache[5358] ?? DecodeAndCache(5358, 184386, 24);
        public static string StringValue5359() => Cache[5359] ?? DecodeAndCache(5359, 184410, 23);
        public static string StringValue5360() => Cache[5360] ?? DecodeAndCache(5360, 184433, 29);
        public static string StringValue5361() => Cache[5361] ?? DecodeAndCache(5361, 184462, 21);
        public static string StringValue5362() => Cache[5362] ?? DecodeAndCache(5362, 184483, 27);
        public static string StringValue5363() => Cache[5363] ?? DecodeAndCache(5363, 184510, 9);
        public static string StringValue5364() => Cache[5364] ?? DecodeAndCache(5364, 184519, 9);
        public static string StringValue5365() => Cache[5365] ?? DecodeAndCache(5365, 184528, 21);
        public static string StringValue5366() => Cache[5366] ?? DecodeAndCache(5366, 184549, 9);
        /// <summary>
        /// After the spans of 9 to 29 units that end at 184558, short spans resume. 3 from 184558
        /// reaches 184561, and then spans of 4 and 4 reach 184565 and 184569.
        /// </summary>
        public static string StringValue5367() => Cache[5367] ?? DecodeAndCache(5367, 184558, 3);
        public static string StringValue5368() => Cache[5368] ?? DecodeAndCache(5368, 184561, 4);
        public static string StringValue5369() => Cache[5369] ?? DecodeAndCache(5369, 184565, 4);
        public static string StringValue5370() => Cache[5370] ?? DecodeAndCache(5370, 184569, 6);
        public static string StringValue5371() => Cache[5371] ?? DecodeAndCache(5371, 184575, 5);
        public static string StringValue5372() => Cache[5372] ?? DecodeAndCache(5372, 184580, 7);
        public static string StringValue5373() => Cache[5373] ?? DecodeAndCache(5373, 184587, 7);
        public static string StringValue5374() => Cache[5374] ?? DecodeAndCache(5374, 184594, 5);
        public static string StringValue5375() => Cache[5375] ?? DecodeAndCache(5375, 184599, 4);
        public static string StringValue5376() => Cache[5376] ?? DecodeAndCache(5376, 184603, 4);
        public static string StringValue5377() => Cache[5377] ?? DecodeAndCache(5377, 184607, 8);
        public static string StringValue5378() => Cache[5378] ?? DecodeAndCache(5378, 184615, 10);
        public static string StringValue5379() => Cache[5379] ?? DecodeAndCache(5379, 184625, 11);
        public static string StringValue5380() => Cache[5380] ?? DecodeAndCache(5380, 184636, 13);
        public static string StringValue5381() => Cache[5381] ?? DecodeAndCache(5381, 184649, 14);
        public static string StringValue5382() => Cache[5382] ?? DecodeAndCache(5382, 184663, 20);
        public static string StringValue5383() => Cache[5383] ?? DecodeAndCache(5383, 184683, 16);
        public static string StringValue5384() => Cache[5384] ?? DecodeAndCache(5384, 184699, 21);
        public static string StringValue5385() => Cache[5385] ?? DecodeAndCache(5385, 184720, 24);
        public static string StringValue5386() => Cache[5386] ?? DecodeAndCache(5386, 184744, 19);
        /// <summary>
        /// The largest spans in this part sit together. 5387 takes 190 from 184763 and ends at
        /// 184953, 5388 takes 67 to 185020, 5389 takes 157 to 185177, and 5390 takes 483 to 185660.
        /// The accessor code stays the same whatever the size; only the second and third arguments
        /// differ.
        /// </summary>
        public static string StringValue5387() => Cache[5387] ?? DecodeAndCache(5387, 184763, 190);
        public static string StringValue5388() => Cache[5388] ?? DecodeAndCache(5388, 184953, 67);
        public static string StringValue5389() => Cache[5389] ?? DecodeAndCache(5389, 185020, 157);
        /// <summary>
        /// At 483 units this is the longest span in the class part. 185177 plus 483 is 185660,
        /// where three equal spans of 6 begin, for 5391, 5392 and 5393.
        /// </summary>
        public static string StringValue5390() => Cache[5390] ?? DecodeAndCache(5390, 185177, 483);
        public static string StringValue5391() => Cache[5391] ?? DecodeAndCache(5391, 185660, 6);
        public static string StringValue5392() => Cache[5392] ?? DecodeAndCache(5392, 185666, 6);
        public static string StringValue5393() => Cache[5393] ?? DecodeAndCache(5393, 185672, 6);
        public static string StringValue5394() => Cache[5394] ?? DecodeAndCache(5394, 185678, 7);
        /// <summary>
        /// Two spans of 17 follow each other: 185685 to 185702 for 5395 and 185702 to 185719 for
        /// 5396.
        /// </summary>
        public static string StringValue5395() => Cache[5395] ?? DecodeAndCache(5395, 185685, 17);
        public static string StringValue5396() => Cache[5396] ?? DecodeAndCache(5396, 185702, 17);
        public static string StringValue5397() => Cache[5397] ?? DecodeAndCache(5397, 185719, 11);
        public static string StringValue5398() => Cache[5398] ?? DecodeAndCache(5398, 185730, 21);
        public static string StringValue5399() => Cache[5399] ?? DecodeAndCache(5399, 185751, 17);
        public static string StringValue5400() => Cache[5400] ?? DecodeAndCache(5400, 185768, 17);
        public static string StringValue5401() => Cache[5401] ?? DecodeAndCache(5401, 185785, 16);
        public static string StringValue5402() => Cache[5402] ?? DecodeAndCache(5402, 185801, 13);
        public static string StringValue5403() => Cache[5403] ?? DecodeAndCache(5403, 185814, 18);
        public static string StringValue5404() => Cache[5404] ?? DecodeAndCache(5404, 185832, 22);
        public static string StringValue5405() => Cache[5405] ?? DecodeAndCache(5405, 185854, 8);
        public static string StringValue5406() => Cache[5406] ?? DecodeAndCache(5406, 185862, 18);
        public static string StringValue5407() => Cache[5407] ?? DecodeAndCache(5407, 185880, 7);
        public static string StringValue5408() => Cache[5408] ?? DecodeAndCache(5408, 185887, 14);
        public static string StringValue5409() => Cache[5409] ?? DecodeAndCache(5409, 185901, 13);
        public static string StringValue5410() => Cache[5410] ?? DecodeAndCache(5410, 185914, 11);
        /// <summary>
        /// 185925 plus 37 gives 185962, the start of 5412. The entries after it drop back to 9, 3
        /// and 7 units.
        /// </summary>
        public static string StringValue5411() => Cache[5411] ?? DecodeAndCache(5411, 185925, 37);
        public static string StringValue5412() => Cache[5412] ?? DecodeAndCache(5412, 185962, 9);
        public static string StringValue5413() => Cache[5413] ?? DecodeAndCache(5413, 185971, 3);
        public static string StringValue5414() => Cache[5414] ?? DecodeAndCache(5414, 185974, 7);
        public static string StringValue5415() => Cache[5415] ?? DecodeAndCache(5415, 185981, 12);
        /// <summary>
        /// This is the second-longest span here: 295 units from 185993 end at 186288, where 5417
        /// begins with 33.
        /// </summary>
        public static string StringValue5416() => Cache[5416] ?? DecodeAndCache(5416, 185993, 295);
        public static string StringValue5417() => Cache[5417] ?? DecodeAndCache(5417, 186288, 33);
        public static string StringValue5418() => Cache[5418] ?? DecodeAndCache(5418, 186321, 25);
        public static string StringValue5419() => Cache[5419] ?? DecodeAndCache(5419, 186346, 25);
        public static string StringValue5420() => Cache[5420] ?? DecodeAndCache(5420, 186371, 31);
        /// <summary>
        /// Two equal spans of 3 sit side by side: 186402 to 186405 for 5421, and 186405 to 186408
        /// for 5422.
        /// </summary>
        public static string StringValue5421() => Cache[5421] ?? DecodeAndCache(5421, 186402, 3);
        public static string StringValue5422() => Cache[5422] ?? DecodeAndCache(5422, 186405, 3);
        /// <summary>
        /// 186408 plus 29 gives 186437, the start of 5424 with 18 units.
        /// </summary>
        public static string StringValue5423() => Cache[5423] ?? DecodeAndCache(5423, 186408, 29);
        public static string StringValue5424() => Cache[5424] ?? DecodeAndCache(5424, 186437, 18);
        public static string StringValue5425() => Cache[5425] ?? DecodeAndCache(5425, 186455, 21);
        public static string StringValue5426() => Cache[5426] ?? DecodeAndCache(5426, 186476, 30);
        /// <summary>
        /// The last accessor in this part reads 24 units from 186506, so the shared run ends at
        /// 186530. Cache must accept index 5427 for this line to run, and an entry added after it
        /// would start at 186530 and use index 5428.
        /// </summary>
        public static string StringValue5427() => Cache[5427] ?? DecodeAndCache(5427, 186506, 24);
    }
}
