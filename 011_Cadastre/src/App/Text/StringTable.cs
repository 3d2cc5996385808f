/*
 * Returns strings by fixed table index through 422 static accessors, one for each index from 1334
 * to 1755. Each accessor reads the shared Cache at its own index and returns that value when it is
 * not null. Only on null does it call eth, passing the same index, the index times eight, and the
 * constant 8, and it returns whatever eth gives back. The accessors keep no state of their own and
 * never call one another, so they can be called in any order. This code only reads Cache and never
 * writes to it.
 */
namespace App.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// Index 1334 is the lowest in this run. When Cache[1334] holds a non-null string, that
		/// string is returned and eth is never evaluated. When the slot is null, eth(1334, 10672,
		/// 8) runs, because 1334 × 8 = 10672. Its result is returned unchanged, even if that result
		/// is itself null.
		/// </summary>
		public static string CachedText1334() => Cache[1334]??eth(1334, 10672, 8);

		/// <summary>
		/// The second argument rises by exactly 8 from one accessor to the next, from 10672 to
		/// 10680 here. That step equals the constant third argument. Keep both when adding an
		/// accessor: an accessor for index n passes n, n × 8 and 8, so 1335 passes 10680.
		/// </summary>
		public static string CachedText1335() => Cache[1335]??eth(1335, 10680, 8);

		/// <summary>
		/// An expression-bodied member is re-evaluated on every call. The Cache lookup runs each
		/// time. Because this method stores nothing, eth runs again on every call for which
		/// Cache[1336] is still null.
		/// </summary>
		public static string CachedText1336() => Cache[1336]??eth(1336, 10688, 8);

		/// <summary>
		/// The left operand of ?? is evaluated first and only once. So Cache[1337] is read before
		/// anything else, and eth(1337, 10696, 8) runs only when that read yields null. Any side
		/// effect of eth therefore happens only on the null path.
		/// </summary>
		public static string CachedText1337() => Cache[1337]??eth(1337, 10696, 8);

		public static string CachedText1338() => Cache[1338]??eth(1338, 10704, 8);

		public static string CachedText1339() => Cache[1339]??eth(1339, 10712, 8);

		public static string CachedText1340() => Cache[1340]??eth(1340, 10720, 8);

		/// <summary>
		/// A reverse check also works: dividing the second argument by 8 gives back the index, so
		/// 10728 / 8 = 1341. A mismatch in either direction means the method name, the Cache slot
		/// and the eth arguments no longer describe the same entry.
		/// </summary>
		public static string CachedText1341() => Cache[1341]??eth(1341, 10728, 8);

		public static string CachedText1342() => Cache[1342]??eth(1342, 10736, 8);

		public static string CachedText1343() => Cache[1343]??eth(1343, 10744, 8);

		public static string CachedText1344() => Cache[1344]??eth(1344, 10752, 8);

		public static string CachedText1345() => Cache[1345]??eth(1345, 10760, 8);

		/// <summary>
		/// The method number, the Cache index and eth's first argument must be the same number,
		/// 1346 here. An edit that changes only some of them would return the cached value of one
		/// slot while asking eth for a different one.
		/// </summary>
		public static string CachedText1346() => Cache[1346]??eth(1346, 10768, 8);

		public static string CachedText1347() => Cache[1347]??eth(1347, 10776, 8);

		public static string CachedText1348() => Cache[1348]??eth(1348, 10784, 8);

		public static string CachedText1349() => Cache[1349]??eth(1349, 10792, 8);

		public static string CachedText1350() => Cache[1350]??eth(1350, 10800, 8);

		/// <summary>
		/// All three eth arguments are written as literal constants, so nothing is multiplied at
		/// run time. For index 1351 the value 10808 already equals 1351 × 8. If the spacing ever
		/// changes, every literal in the run has to be rewritten.
		/// </summary>
		public static string CachedText1351() => Cache[1351]??eth(1351, 10808, 8);

		public static string CachedText1352() => Cache[1352]??eth(1352, 10816, 8);

		public static string CachedText1353() => Cache[1353]??eth(1353, 10824, 8);

		public static string CachedText1354() => Cache[1354]??eth(1354, 10832, 8);

		public static string CachedText1355() => Cache[1355]??eth(1355, 10840, 8);

		/// <summary>
		/// The second argument can be found from the first accessor in the run. Index 1356 is 22
		/// entries after 1334, so 10672 + 22 × 8 = 10672 + 176 = 10848, which is the value passed.
		/// </summary>
		public static string CachedText1356() => Cache[1356]??eth(1356, 10848, 8);

		public static string CachedText1357() => Cache[1357]??eth(1357, 10856, 8);

		public static string CachedText1358() => Cache[1358]??eth(1358, 10864, 8);

		public static string CachedText1359() => Cache[1359]??eth(1359, 10872, 8);

		public static string CachedText1360() => Cache[1360]??eth(1360, 10880, 8);

		public static string CachedText1361() => Cache[1361]??eth(1361, 10888, 8);

		public static string CachedText1362() => Cache[1362]??eth(1362, 10896, 8);

		/// <summary>
		/// Exceptions are not caught here. Anything thrown by the Cache lookup for 1363 or by
		/// eth(1363, 10904, 8) goes straight to the caller of CachedText1363.
		/// </summary>
		public static string CachedText1363() => Cache[1363]??eth(1363, 10904, 8);

		public static string CachedText1364() => Cache[1364]??eth(1364, 10912, 8);

		public static string CachedText1365() => Cache[1365]??eth(1365, 10920, 8);

		public static string CachedText1366() => Cache[1366]??eth(1366, 10928, 8);

		public static string CachedText1367() => Cache[1367]??eth(1367, 10936, 8);

		public static string CachedText1368() => Cache[1368]??eth(1368, 10944, 8);

		public static string CachedText1369() => Cache[1369]??eth(1369, 10952, 8);

		public static string CachedText1370() => Cache[1370]??eth(1370, 10960, 8);

		/// <summary>
		/// Accessors are independent of each other. Calling CachedText1371 reads only Cache[1371]
		/// and passes only 1371 and 10968 to eth. Cache[1370] and Cache[1372] are never touched, so
		/// the order of calls across the run does not matter to this code.
		/// </summary>
		public static string CachedText1371() => Cache[1371]??eth(1371, 10968, 8);

		public static string CachedText1372() => Cache[1372]??eth(1372, 10976, 8);

		public static string CachedText1373() => Cache[1373]??eth(1373, 10984, 8);

		public static string CachedText1374() => Cache[1374]??eth(1374, 10992, 8);

		public static string CachedText1375() => Cache[1375]??eth(1375, 11000, 8);

		public static string CachedText1376() => Cache[1376]??eth(1376, 11008, 8);

		public static string CachedText1377() => Cache[1377]??eth(1377, 11016, 8);

		public static string CachedText1378() => Cache[1378]??eth(1378, 11024, 8);

		public static string CachedText1379() => Cache[1379]??eth(1379, 11032, 8);

		public static string CachedText1380() => Cache[1380]??eth(1380, 11040, 8);

		/// <summary>
		/// There is no locking around the read-then-call sequence. If two threads call
		/// CachedText1381 while Cache[1381] is null, each can call eth(1381, 11048, 8) on its own.
		/// </summary>
		public static string CachedText1381() => Cache[1381]??eth(1381, 11048, 8);

		public static string CachedText1382() => Cache[1382]??eth(1382, 11056, 8);

		public static string CachedText1383() => Cache[1383]??eth(1383, 11064, 8);

		public static string CachedText1384() => Cache[1384]??eth(1384, 11072, 8);

		public static string CachedText1385() => Cache[1385]??eth(1385, 11080, 8);

		/// <summary>
		/// A null result is a valid return value here. If Cache[1386] is null and eth(1386, 11088,
		/// 8) also returns null, CachedText1386 returns null, and callers that use the string must
		/// allow for that.
		/// </summary>
		public static string CachedText1386() => Cache[1386]??eth(1386, 11088, 8);

		public static string CachedText1387() => Cache[1387]??eth(1387, 11096, 8);

		public static string CachedText1388() => Cache[1388]??eth(1388, 11104, 8);

		public static string CachedText1389() => Cache[1389]??eth(1389, 11112, 8);

		public static string CachedText1390() => Cache[1390]??eth(1390, 11120, 8);

		public static string CachedText1391() => Cache[1391]??eth(1391, 11128, 8);

		public static string CachedText1392() => Cache[1392]??eth(1392, 11136, 8);

		public static string CachedText1393() => Cache[1393]??eth(1393, 11144, 8);

		public static string CachedText1394() => Cache[1394]??eth(1394, 11152, 8);

		public static string CachedText1395() => Cache[1395]??eth(1395, 11160, 8);

		public static string CachedText1396() => Cache[1396]??eth(1396, 11168, 8);

		public static string CachedText1397() => Cache[1397]??eth(1397, 11176, 8);

		public static string CachedText1398() => Cache[1398]??eth(1398, 11184, 8);

		public static string CachedText1399() => Cache[1399]??eth(1399, 11192, 8);

		/// <summary>
		/// Round indices give an easy spot check: 1400 × 8 = 11200. That matches the literal and
		/// confirms the factor of 8 has not drifted by this point in the run.
		/// </summary>
		public static string CachedText1400() => Cache[1400]??eth(1400, 11200, 8);

		public static string CachedText1401() => Cache[1401]??eth(1401, 11208, 8);

		public static string CachedText1402() => Cache[1402]??eth(1402, 11216, 8);

		public static string CachedText1403() => Cache[1403]??eth(1403, 11224, 8);

		public static string CachedText1404() => Cache[1404]??eth(1404, 11232, 8);

		public static string CachedText1405() => Cache[1405]??eth(1405, 11240, 8);

		public static string CachedText1406() => Cache[1406]??eth(1406, 11248, 8);

		public static string CachedText1407() => Cache[1407]??eth(1407, 11256, 8);

		public static string CachedText1408() => Cache[1408]??eth(1408, 11264, 8);

		public static string CachedText1409() => Cache[1409]??eth(1409, 11272, 8);

		public static string CachedText1410() => Cache[1410]??eth(1410, 11280, 8);

		/// <summary>
		/// Index 1411 gives 1411 × 8 = 11288. The gap to 1410's value of 11280 is again 8, so the
		/// pattern holds entry by entry and not only at the ends of the run.
		/// </summary>
		public static string CachedText1411() => Cache[1411]??eth(1411, 11288, 8);

		public static string CachedText1412() => Cache[1412]??eth(1412, 11296, 8);

		public static string CachedText1413() => Cache[1413]??eth(1413, 11304, 8);

		public static string CachedText1414() => Cache[1414]??eth(1414, 11312, 8);

		public static string CachedText1415() => Cache[1415]??eth(1415, 11320, 8);

		public static string CachedText1416() => Cache[1416]??eth(1416, 11328, 8);

		public static string CachedText1417() => Cache[1417]??eth(1417, 11336, 8);

		public static string CachedText1418() => Cache[1418]??eth(1418, 11344, 8);

		public static string CachedText1419() => Cache[1419]??eth(1419, 11352, 8);

		public static string CachedText1420() => Cache[1420]??eth(1420, 11360, 8);

		public static string CachedText1421() => Cache[1421]??eth(1421, 11368, 8);

		public static string CachedText1422() => Cache[1422]??eth(1422, 11376, 8);

		public static string CachedText1423() => Cache[1423]??eth(1423, 11384, 8);

		public static string CachedText1424() => Cache[1424]??eth(1424, 11392, 8);

		public static string CachedText1425() => Cache[1425]??eth(1425, 11400, 8);

		public static string CachedText1426() => Cache[1426]??eth(1426, 11408, 8);

		public static string CachedText1427() => Cache[1427]??eth(1427, 11416, 8);

		public static string CachedText1428() => Cache[1428]??eth(1428, 11424, 8);

		public static string CachedText1429() => Cache[1429]??eth(1429, 11432, 8);

		public static string CachedText1430() => Cache[1430]??eth(1430, 11440, 8);

		/// <summary>
		/// At index 1431 the run is 97 entries past 1334. Tracing it: 10672 + 97 × 8 = 10672 + 776
		/// = 11448, the literal passed to eth.
		/// </summary>
		public static string CachedText1431() => Cache[1431]??eth(1431, 11448, 8);

		public static string CachedText1432() => Cache[1432]??eth(1432, 11456, 8);

		public static string CachedText1433() => Cache[1433]??eth(1433, 11464, 8);

		public static string CachedText1434() => Cache[1434]??eth(1434, 11472, 8);

		public static string CachedText1435() => Cache[1435]??eth(1435, 11480, 8);

		public static string CachedText1436() => Cache[1436]??eth(1436, 11488, 8);

		public static string CachedText1437() => Cache[1437]??eth(1437, 11496, 8);

		public static string CachedText1438() => Cache[1438]??eth(1438, 11504, 8);

		public static string CachedText1439() => Cache[1439]??eth(1439, 11512, 8);

		public static string CachedText1440() => Cache[1440]??eth(1440, 11520, 8);

		public static string CachedText1441() => Cache[1441]??eth(1441, 11528, 8);

		public static string CachedText1442() => Cache[1442]??eth(1442, 11536, 8);

		public static string CachedText1443() => Cache[1443]??eth(1443, 11544, 8);

		public static string CachedText1444() => Cache[1444]??eth(1444, 11552, 8);

		public static string CachedText1445() => Cache[1445]??eth(1445, 11560, 8);

		public static string CachedText1446() => Cache[1446]??eth(1446, 11568, 8);

		public static string CachedText1447() => Cache[1447]??eth(1447, 11576, 8);

		public static string CachedText1448() => Cache[1448]??eth(1448, 11584, 8);

		public static string CachedText1449() => Cache[1449]??eth(1449, 11592, 8);

		public static string CachedText1450() => Cache[1450]??eth(1450, 11600, 8);

		public static string CachedText1451() => Cache[1451]??eth(1451, 11608, 8);

		public static string CachedText1452() => Cache[1452]??eth(1452, 11616, 8);

		public static string CachedText1453() => Cache[1453]??eth(1453, 11624, 8);

		public static string CachedText1454() => Cache[1454]??eth(1454, 11632, 8);

		public static string CachedText1455() => Cache[1455]??eth(1455, 11640, 8);

		/// <summary>
		/// Only the return value of eth is used. CachedText1456 adds no formatting or fallback of
		/// its own, so the caller gets exactly Cache[1456] or exactly eth(1456, 11648, 8).
		/// </summary>
		public static string CachedText1456() => Cache[1456]??eth(1456, 11648, 8);

		public static string CachedText1457() => Cache[1457]??eth(1457, 11656, 8);

		public static string CachedText1458() => Cache[1458]??eth(1458, 11664, 8);

		public static string CachedText1459() => Cache[1459]??eth(1459, 11672, 8);

		public static string CachedText1460() => Cache[1460]??eth(1460, 11680, 8);

		public static string CachedText1461() => Cache[1461]??eth(1461, 11688, 8);

		public static string CachedText1462() => Cache[1462]??eth(1462, 11696, 8);

		public static string CachedText1463() => Cache[1463]??eth(1463, 11704, 8);

		public static string CachedText1464() => Cache[1464]??eth(1464, 11712, 8);

		public static string CachedText1465() => Cache[1465]??eth(1465, 11720, 8);

		public static string CachedText1466() => Cache[1466]??eth(1466, 11728, 8);

		public static string CachedText1467() => Cache[1467]??eth(1467, 11736, 8);

		public static string CachedText1468() => Cache[1468]??eth(1468, 11744, 8);

		public static string CachedText1469() => Cache[1469]??eth(1469, 11752, 8);

		public static string CachedText1470() => Cache[1470]??eth(1470, 11760, 8);

		public static string CachedText1471() => Cache[1471]??eth(1471, 11768, 8);

		public static string CachedText1472() => Cache[1472]??eth(1472, 11776, 8);

		public static string CachedText1473() => Cache[1473]??eth(1473, 11784, 8);

		public static string CachedText1474() => Cache[1474]??eth(1474, 11792, 8);

		public static string CachedText1475() => Cache[1475]??eth(1475, 11800, 8);

		public static string CachedText1476() => Cache[1476]??eth(1476, 11808, 8);

		public static string CachedText1477() => Cache[1477]??eth(1477, 11816, 8);

		public static string CachedText1478() => Cache[1478]??eth(1478, 11824, 8);

		public static string CachedText1479() => Cache[1479]??eth(1479, 11832, 8);

		public static string CachedText1480() => Cache[1480]??eth(1480, 11840, 8);

		/// <summary>
		/// Index 1481 is 147 entries past 1334. So 10672 + 147 × 8 = 10672 + 1176 = 11848, which
		/// agrees with 1481 × 8.
		/// </summary>
		public static string CachedText1481() => Cache[1481]??eth(1481, 11848, 8);

		public static string CachedText1482() => Cache[1482]??eth(1482, 11856, 8);

		public static string CachedText1483() => Cache[1483]??eth(1483, 11864, 8);

		public static string CachedText1484() => Cache[1484]??eth(1484, 11872, 8);

		public static string CachedText1485() => Cache[1485]??eth(1485, 11880, 8);

		public static string CachedText1486() => Cache[1486]??eth(1486, 11888, 8);

		public static string CachedText1487() => Cache[1487]??eth(1487, 11896, 8);

		public static string CachedText1488() => Cache[1488]??eth(1488, 11904, 8);

		public static string CachedText1489() => Cache[1489]??eth(1489, 11912, 8);

		public static string CachedText1490() => Cache[1490]??eth(1490, 11920, 8);

		public static string CachedText1491() => Cache[1491]??eth(1491, 11928, 8);

		public static string CachedText1492() => Cache[1492]??eth(1492, 11936, 8);

		public static string CachedText1493() => Cache[1493]??eth(1493, 11944, 8);

		public static string CachedText1494() => Cache[1494]??eth(1494, 11952, 8);

		public static string CachedText1495() => Cache[1495]??eth(1495, 11960, 8);

		public static string CachedText1496() => Cache[1496]??eth(1496, 11968, 8);

		public static string CachedText1497() => Cache[1497]??eth(1497, 11976, 8);

		public static string CachedText1498() => Cache[1498]??eth(1498, 11984, 8);

		public static string CachedText1499() => Cache[1499]??eth(1499, 11992, 8);

		/// <summary>
		/// Index 1500 maps to 12000, since 1500 × 8 = 12000. Passing the 12,000 mark needs no
		/// change in the argument pattern: every literal in the run stays far inside the int range.
		/// </summary>
		public static string CachedText1500() => Cache[1500]??eth(1500, 12000, 8);

		public static string CachedText1501() => Cache[1501]??eth(1501, 12008, 8);

		public static string CachedText1502() => Cache[1502]??eth(1502, 12016, 8);

		public static string CachedText1503() => Cache[1503]??eth(1503, 12024, 8);

		public static string CachedText1504() => Cache[1504]??eth(1504, 12032, 8);

		public static string CachedText1505() => Cache[1505]??eth(1505, 12040, 8);

		public static string CachedText1506() => Cache[1506]??eth(1506, 12048, 8);

		public static string CachedText1507() => Cache[1507]??eth(1507, 12056, 8);

		public static string CachedText1508() => Cache[1508]??eth(1508, 12064, 8);

		public static string CachedText1509() => Cache[1509]??eth(1509, 12072, 8);

		public static string CachedText1510() => Cache[1510]??eth(1510, 12080, 8);

		public static string CachedText1511() => Cache[1511]??eth(1511, 12088, 8);

		public static string CachedText1512() => Cache[1512]??eth(1512, 12096, 8);

		public static string CachedText1513() => Cache[1513]??eth(1513, 12104, 8);

		public static string CachedText1514() => Cache[1514]??eth(1514, 12112, 8);

		public static string CachedText1515() => Cache[1515]??eth(1515, 12120, 8);

		public static string CachedText1516() => Cache[1516]??eth(1516, 12128, 8);

		public static string CachedText1517() => Cache[1517]??eth(1517, 12136, 8);

		public static string CachedText1518() => Cache[1518]??eth(1518, 12144, 8);

		public static string CachedText1519() => Cache[1519]??eth(1519, 12152, 8);

		public static string CachedText1520() => Cache[1520]??eth(1520, 12160, 8);

		public static string CachedText1521() => Cache[1521]??eth(1521, 12168, 8);

		public static string CachedText1522() => Cache[1522]??eth(1522, 12176, 8);

		public static string CachedText1523() => Cache[1523]??eth(1523, 12184, 8);

		public static string CachedText1524() => Cache[1524]??eth(1524, 12192, 8);

		public static string CachedText1525() => Cache[1525]??eth(1525, 12200, 8);

		public static string CachedText1526() => Cache[1526]??eth(1526, 12208, 8);

		public static string CachedText1527() => Cache[1527]??eth(1527, 12216, 8);

		public static string CachedText1528() => Cache[1528]??eth(1528, 12224, 8);

		public static string CachedText1529() => Cache[1529]??eth(1529, 12232, 8);

		public static string CachedText1530() => Cache[1530]??eth(1530, 12240, 8);

		/// <summary>
		/// Index 1531 gives 1531 × 8 = 12248. Calling this accessor a second time gives no shortcut
		/// of its own. The second call reads Cache[1531] again and decides afresh whether eth is
		/// needed.
		/// </summary>
		public static string CachedText1531() => Cache[1531]??eth(1531, 12248, 8);

		public static string CachedText1532() => Cache[1532]??eth(1532, 12256, 8);

		public static string CachedText1533() => Cache[1533]??eth(1533, 12264, 8);

		public static string CachedText1534() => Cache[1534]??eth(1534, 12272, 8);

		public static string CachedText1535() => Cache[1535]??eth(1535, 12280, 8);

		/// <summary>
		/// Multiplying by 8 is the same as shifting left by 3 bits, so 1536 &lt;&lt; 3 = 12288.
		/// Either form checks the literal.
		/// </summary>
		public static string CachedText1536() => Cache[1536]??eth(1536, 12288, 8);

		public static string CachedText1537() => Cache[1537]??eth(1537, 12296, 8);

		public static string CachedText1538() => Cache[1538]??eth(1538, 12304, 8);

		public static string CachedText1539() => Cache[1539]??eth(1539, 12312, 8);

		public static string CachedText1540() => Cache[1540]??eth(1540, 12320, 8);

		public static string CachedText1541() => Cache[1541]??eth(1541, 12328, 8);

		public static string CachedText1542() => Cache[1542]??eth(1542, 12336, 8);

		public static string CachedText1543() => Cache[1543]??eth(1543, 12344, 8);

		public static string CachedText1544() => Cache[1544]??eth(1544, 12352, 8);

		public static string CachedText1545() => Cache[1545]??eth(1545, 12360, 8);

		public static string CachedText1546() => Cache[1546]??eth(1546, 12368, 8);

		public static string CachedText1547() => Cache[1547]??eth(1547, 12376, 8);

		public static string CachedText1548() => Cache[1548]??eth(1548, 12384, 8);

		public static string CachedText1549() => Cache[1549]??eth(1549, 12392, 8);

		public static string CachedText1550() => Cache[1550]??eth(1550, 12400, 8);

		public static string CachedText1551() => Cache[1551]??eth(1551, 12408, 8);

		public static string CachedText1552() => Cache[1552]??eth(1552, 12416, 8);

		public static string CachedText1553() => Cache[1553]??eth(1553, 12424, 8);

		public static string CachedText1554() => Cache[1554]??eth(1554, 12432, 8);

		public static string CachedText1555() => Cache[1555]??eth(1555, 12440, 8);

		/// <summary>
		/// Index 1556 is 222 entries past 1334. Tracing it: 10672 + 222 × 8 = 10672 + 1776 = 12448,
		/// the value passed to eth.
		/// </summary>
		public static string CachedText1556() => Cache[1556]??eth(1556, 12448, 8);

		public static string CachedText1557() => Cache[1557]??eth(1557, 12456, 8);

		public static string CachedText1558() => Cache[1558]??eth(1558, 12464, 8);

		public static string CachedText1559() => Cache[1559]??eth(1559, 12472, 8);

		public static string CachedText1560() => Cache[1560]??eth(1560, 12480, 8);

		public static string CachedText1561() => Cache[1561]??eth(1561, 12488, 8);

		public static string CachedText1562() => Cache[1562]??eth(1562, 12496, 8);

		public static string CachedText1563() => Cache[1563]??eth(1563, 12504, 8);

		public static string CachedText1564() => Cache[1564]??eth(1564, 12512, 8);

		public static string CachedText1565() => Cache[1565]??eth(1565, 12520, 8);

		public static string CachedText1566() => Cache[1566]??eth(1566, 12528, 8);

		public static string CachedText1567() => Cache[1567]??eth(1567, 12536, 8);

		public static string CachedText1568() => Cache[1568]??eth(1568, 12544, 8);

		public static string CachedText1569() => Cache[1569]??eth(1569, 12552, 8);

		public static string CachedText1570() => Cache[1570]??eth(1570, 12560, 8);

		public static string CachedText1571() => Cache[1571]??eth(1571, 12568, 8);

		public static string CachedText1572() => Cache[1572]??eth(1572, 12576, 8);

		public static string CachedText1573() => Cache[1573]??eth(1573, 12584, 8);

		public static string CachedText1574() => Cache[1574]??eth(1574, 12592, 8);

		public static string CachedText1575() => Cache[1575]??eth(1575, 12600, 8);

		public static string CachedText1576() => Cache[1576]??eth(1576, 12608, 8);

		public static string CachedText1577() => Cache[1577]??eth(1577, 12616, 8);

		public static string CachedText1578() => Cache[1578]??eth(1578, 12624, 8);

		public static string CachedText1579() => Cache[1579]??eth(1579, 12632, 8);

		public static string CachedText1580() => Cache[1580]??eth(1580, 12640, 8);

		/// <summary>
		/// Index 1581 passes 12648 (1581 × 8). The only other number that ever reaches eth is the
		/// constant 8, which is the same for every accessor in the run.
		/// </summary>
		public static string CachedText1581() => Cache[1581]??eth(1581, 12648, 8);

		public static string CachedText1582() => Cache[1582]??eth(1582, 12656, 8);

		public static string CachedText1583() => Cache[1583]??eth(1583, 12664, 8);

		public static string CachedText1584() => Cache[1584]??eth(1584, 12672, 8);

		public static string CachedText1585() => Cache[1585]??eth(1585, 12680, 8);

		public static string CachedText1586() => Cache[1586]??eth(1586, 12688, 8);

		public static string CachedText1587() => Cache[1587]??eth(1587, 12696, 8);

		public static string CachedText1588() => Cache[1588]??eth(1588, 12704, 8);

		public static string CachedText1589() => Cache[1589]??eth(1589, 12712, 8);

		public static string CachedText1590() => Cache[1590]??eth(1590, 12720, 8);

		public static string CachedText1591() => Cache[1591]??eth(1591, 12728, 8);

		public static string CachedText1592() => Cache[1592]??eth(1592, 12736, 8);

		public static string CachedText1593() => Cache[1593]??eth(1593, 12744, 8);

		public static string CachedText1594() => Cache[1594]??eth(1594, 12752, 8);

		public static string CachedText1595() => Cache[1595]??eth(1595, 12760, 8);

		public static string CachedText1596() => Cache[1596]??eth(1596, 12768, 8);

		public static string CachedText1597() => Cache[1597]??eth(1597, 12776, 8);

		public static string CachedText1598() => Cache[1598]??eth(1598, 12784, 8);

		public static string CachedText1599() => Cache[1599]??eth(1599, 12792, 8);

		/// <summary>
		/// Index 1600 gives 12800, since 1600 × 8 = 12800. The gap from the first accessor is 266 ×
		/// 8 = 2128, and 10672 + 2128 = 12800.
		/// </summary>
		public static string CachedText1600() => Cache[1600]??eth(1600, 12800, 8);

		public static string CachedText1601() => Cache[1601]??eth(1601, 12808, 8);

		public static string CachedText1602() => Cache[1602]??eth(1602, 12816, 8);

		public static string CachedText1603() => Cache[1603]??eth(1603, 12824, 8);

		public static string CachedText1604() => Cache[1604]??eth(1604, 12832, 8);

		public static string CachedText1605() => Cache[1605]??eth(1605, 12840, 8);

		public static string CachedText1606() => Cache[1606]??eth(1606, 12848, 8);

		public static string CachedText1607() => Cache[1607]??eth(1607, 12856, 8);

		public static string CachedText1608() => Cache[1608]??eth(1608, 12864, 8);

		public static string CachedText1609() => Cache[1609]??eth(1609, 12872, 8);

		public static string CachedText1610() => Cache[1610]??eth(1610, 12880, 8);

		public static string CachedText1611() => Cache[1611]??eth(1611, 12888, 8);

		public static string CachedText1612() => Cache[1612]??eth(1612, 12896, 8);

		public static string CachedText1613() => Cache[1613]??eth(1613, 12904, 8);

		public static string CachedText1614() => Cache[1614]??eth(1614, 12912, 8);

		public static string CachedText1615() => Cache[1615]??eth(1615, 12920, 8);

		public static string CachedText1616() => Cache[1616]??eth(1616, 12928, 8);

		public static string CachedText1617() => Cache[1617]??eth(1617, 12936, 8);

		public static string CachedText1618() => Cache[1618]??eth(1618, 12944, 8);

		public static string CachedText1619() => Cache[1619]??eth(1619, 12952, 8);

		public static string CachedText1620() => Cache[1620]??eth(1620, 12960, 8);

		public static string CachedText1621() => Cache[1621]??eth(1621, 12968, 8);

		public static string CachedText1622() => Cache[1622]??eth(1622, 12976, 8);

		public static string CachedText1623() => Cache[1623]??eth(1623, 12984, 8);

		public static string CachedText1624() => Cache[1624]??eth(1624, 12992, 8);

		public static string CachedText1625() => Cache[1625]??eth(1625, 13000, 8);

		public static string CachedText1626() => Cache[1626]??eth(1626, 13008, 8);

		public static string CachedText1627() => Cache[1627]??eth(1627, 13016, 8);

		public static string CachedText1628() => Cache[1628]??eth(1628, 13024, 8);

		public static string CachedText1629() => Cache[1629]??eth(1629, 13032, 8);

		public static string CachedText1630() => Cache[1630]??eth(1630, 13040, 8);

		/// <summary>
		/// Index 1631 passes 13048 (1631 × 8). As everywhere in the run, the Cache read at 1631
		/// happens before eth is considered, and eth is skipped whenever that read is non-null.
		/// </summary>
		public static string CachedText1631() => Cache[1631]??eth(1631, 13048, 8);

		public static string CachedText1632() => Cache[1632]??eth(1632, 13056, 8);

		public static string CachedText1633() => Cache[1633]??eth(1633, 13064, 8);

		public static string CachedText1634() => Cache[1634]??eth(1634, 13072, 8);

		public static string CachedText1635() => Cache[1635]??eth(1635, 13080, 8);

		public static string CachedText1636() => Cache[1636]??eth(1636, 13088, 8);

		public static string CachedText1637() => Cache[1637]??eth(1637, 13096, 8);

		public static string CachedText1638() => Cache[1638]??eth(1638, 13104, 8);

		public static string CachedText1639() => Cache[1639]??eth(1639, 13112, 8);

		public static string CachedText1640() => Cache[1640]??eth(1640, 13120, 8);

		public static string CachedText1641() => Cache[1641]??eth(1641, 13128, 8);

		public static string CachedText1642() => Cache[1642]??eth(1642, 13136, 8);

		public static string CachedText1643() => Cache[1643]??eth(1643, 13144, 8);

		public static string CachedText1644() => Cache[1644]??eth(1644, 13152, 8);

		public static string CachedText1645() => Cache[1645]??eth(1645, 13160, 8);

		public static string CachedText1646() => Cache[1646]??eth(1646, 13168, 8);

		public static string CachedText1647() => Cache[1647]??eth(1647, 13176, 8);

		public static string CachedText1648() => Cache[1648]??eth(1648, 13184, 8);

		public static string CachedText1649() => Cache[1649]??eth(1649, 13192, 8);

		public static string CachedText1650() => Cache[1650]??eth(1650, 13200, 8);

		public static string CachedText1651() => Cache[1651]??eth(1651, 13208, 8);

		public static string CachedText1652() => Cache[1652]??eth(1652, 13216, 8);

		public static string CachedText1653() => Cache[1653]??eth(1653, 13224, 8);

		public static string CachedText1654() => Cache[1654]??eth(1654, 13232, 8);

		public static string CachedText1655() => Cache[1655]??eth(1655, 13240, 8);

		/// <summary>
		/// Index 1656 is 322 entries past 1334, so 10672 + 322 × 8 = 10672 + 2576 = 13248. That
		/// matches the literal, and a mistyped digit here would show up in this check.
		/// </summary>
		public static string CachedText1656() => Cache[1656]??eth(1656, 13248, 8);

		public static string CachedText1657() => Cache[1657]??eth(1657, 13256, 8);

		public static string CachedText1658() => Cache[1658]??eth(1658, 13264, 8);

		public static string CachedText1659() => Cache[1659]??eth(1659, 13272, 8);

		public static string CachedText1660() => Cache[1660]??eth(1660, 13280, 8);

		public static string CachedText1661() => Cache[1661]??eth(1661, 13288, 8);

		public static string CachedText1662() => Cache[1662]??eth(1662, 13296, 8);

		public static string CachedText1663() => Cache[1663]??eth(1663, 13304, 8);

		public static string CachedText1664() => Cache[1664]??eth(1664, 13312, 8);

		public static string CachedText1665() => Cache[1665]??eth(1665, 13320, 8);

		public static string CachedText1666() => Cache[1666]??eth(1666, 13328, 8);

		public static string CachedText1667() => Cache[1667]??eth(1667, 13336, 8);

		public static string CachedText1668() => Cache[1668]??eth(1668, 13344, 8);

		public static string CachedText1669() => Cache[1669]??eth(1669, 13352, 8);

		public static string CachedText1670() => Cache[1670]??eth(1670, 13360, 8);

		public static string CachedText1671() => Cache[1671]??eth(1671, 13368, 8);

		public static string CachedText1672() => Cache[1672]??eth(1672, 13376, 8);

		public static string CachedText1673() => Cache[1673]??eth(1673, 13384, 8);

		public static string CachedText1674() => Cache[1674]??eth(1674, 13392, 8);

		public static string CachedText1675() => Cache[1675]??eth(1675, 13400, 8);

		public static string CachedText1676() => Cache[1676]??eth(1676, 13408, 8);

		public static string CachedText1677() => Cache[1677]??eth(1677, 13416, 8);

		public static string CachedText1678() => Cache[1678]??eth(1678, 13424, 8);

		public static string CachedText1679() => Cache[1679]??eth(1679, 13432, 8);

		public static string CachedText1680() => Cache[1680]??eth(1680, 13440, 8);

		/// <summary>
		/// Index 1681 gives 1681 × 8 = 13448. The accessor returns at once on a non-null
		/// Cache[1681] without checking the string's content or length.
		/// </summary>
		public static string CachedText1681() => Cache[1681]??eth(1681, 13448, 8);

		public static string CachedText1682() => Cache[1682]??eth(1682, 13456, 8);

		public static string CachedText1683() => Cache[1683]??eth(1683, 13464, 8);

		public static string CachedText1684() => Cache[1684]??eth(1684, 13472, 8);

		public static string CachedText1685() => Cache[1685]??eth(1685, 13480, 8);

		public static string CachedText1686() => Cache[1686]??eth(1686, 13488, 8);

		public static string CachedText1687() => Cache[1687]??eth(1687, 13496, 8);

		public static string CachedText1688() => Cache[1688]??eth(1688, 13504, 8);

		public static string CachedText1689() => Cache[1689]??eth(1689, 13512, 8);

		public static string CachedText1690() => Cache[1690]??eth(1690, 13520, 8);

		public static string CachedText1691() => Cache[1691]??eth(1691, 13528, 8);

		public static string CachedText1692() => Cache[1692]??eth(1692, 13536, 8);

		public static string CachedText1693() => Cache[1693]??eth(1693, 13544, 8);

		public static string CachedText1694() => Cache[1694]??eth(1694, 13552, 8);

		public static string CachedText1695() => Cache[1695]??eth(1695, 13560, 8);

		public static string CachedText1696() => Cache[1696]??eth(1696, 13568, 8);

		public static string CachedText1697() => Cache[1697]??eth(1697, 13576, 8);

		public static string CachedText1698() => Cache[1698]??eth(1698, 13584, 8);

		public static string CachedText1699() => Cache[1699]??eth(1699, 13592, 8);

		/// <summary>
		/// Index 1700 maps to 13600, since 1700 × 8 = 13600. The method name, the Cache index and
		/// eth's first argument all read 1700.
		/// </summary>
		public static string CachedText1700() => Cache[1700]??eth(1700, 13600, 8);

		public static string CachedText1701() => Cache[1701]??eth(1701, 13608, 8);

		public static string CachedText1702() => Cache[1702]??eth(1702, 13616, 8);

		public static string CachedText1703() => Cache[1703]??eth(1703, 13624, 8);

		public static string CachedText1704() => Cache[1704]??eth(1704, 13632, 8);

		public static string CachedText1705() => Cache[1705]??eth(1705, 13640, 8);

		public static string CachedText1706() => Cache[1706]??eth(1706, 13648, 8);

		public static string CachedText1707() => Cache[1707]??eth(1707, 13656, 8);

		public static string CachedText1708() => Cache[1708]??eth(1708, 13664, 8);

		public static string CachedText1709() => Cache[1709]??eth(1709, 13672, 8);

		public static string CachedText1710() => Cache[1710]??eth(1710, 13680, 8);

		public static string CachedText1711() => Cache[1711]??eth(1711, 13688, 8);

		public static string CachedText1712() => Cache[1712]??eth(1712, 13696, 8);

		public static string CachedText1713() => Cache[1713]??eth(1713, 13704, 8);

		public static string CachedText1714() => Cache[1714]??eth(1714, 13712, 8);

		public static string CachedText1715() => Cache[1715]??eth(1715, 13720, 8);

		public static string CachedText1716() => Cache[1716]??eth(1716, 13728, 8);

		public static string CachedText1717() => Cache[1717]??eth(1717, 13736, 8);

		public static string CachedText1718() => Cache[1718]??eth(1718, 13744, 8);

		public static string CachedText1719() => Cache[1719]??eth(1719, 13752, 8);

		public static string CachedText1720() => Cache[1720]??eth(1720, 13760, 8);

		public static string CachedText1721() => Cache[1721]??eth(1721, 13768, 8);

		public static string CachedText1722() => Cache[1722]??eth(1722, 13776, 8);

		public static string CachedText1723() => Cache[1723]??eth(1723, 13784, 8);

		public static string CachedText1724() => Cache[1724]??eth(1724, 13792, 8);

		public static string CachedText1725() => Cache[1725]??eth(1725, 13800, 8);

		public static string CachedText1726() => Cache[1726]??eth(1726, 13808, 8);

		public static string CachedText1727() => Cache[1727]??eth(1727, 13816, 8);

		public static string CachedText1728() => Cache[1728]??eth(1728, 13824, 8);

		public static string CachedText1729() => Cache[1729]??eth(1729, 13832, 8);

		public static string CachedText1730() => Cache[1730]??eth(1730, 13840, 8);

		/// <summary>
		/// Index 1731 passes 13848 (1731 × 8). The step from 1730's value of 13840 is still 8, so
		/// the pattern holds through the last stretch of the run.
		/// </summary>
		public static string CachedText1731() => Cache[1731]??eth(1731, 13848, 8);

		public static string CachedText1732() => Cache[1732]??eth(1732, 13856, 8);

		public static string CachedText1733() => Cache[1733]??eth(1733, 13864, 8);

		public static string CachedText1734() => Cache[1734]??eth(1734, 13872, 8);

		public static string CachedText1735() => Cache[1735]??eth(1735, 13880, 8);

		public static string CachedText1736() => Cache[1736]??eth(1736, 13888, 8);

		public static string CachedText1737() => Cache[1737]??eth(1737, 13896, 8);

		public static string CachedText1738() => Cache[1738]??eth(1738, 13904, 8);

		public static string CachedText1739() => Cache[1739]??eth(1739, 13912, 8);

		public static string CachedText1740() => Cache[1740]??eth(1740, 13920, 8);

		public static string CachedText1741() => Cache[1741]??eth(1741, 13928, 8);

		public static string CachedText1742() => Cache[1742]??eth(1742, 13936, 8);

		public static string CachedText1743() => Cache[1743]??eth(1743, 13944, 8);

		public static string CachedText1744() => Cache[1744]??eth(1744, 13952, 8);

		public static string CachedText1745() => Cache[1745]??eth(1745, 13960, 8);

		public static string CachedText1746() => Cache[1746]??eth(1746, 13968, 8);

		public static string CachedText1747() => Cache[1747]??eth(1747, 13976, 8);

		public static string CachedText1748() => Cache[1748]??eth(1748, 13984, 8);

		public static string CachedText1749() => Cache[1749]??eth(1749, 13992, 8);

		/// <summary>
		/// Index 1750 gives 1750 × 8 = 14000. The next five accessors continue to 14040 in steps of
		/// 8.
		/// </summary>
		public static string CachedText1750() => Cache[1750]??eth(1750, 14000, 8);

		public static string CachedText1751() => Cache[1751]??eth(1751, 14008, 8);

		public static string CachedText1752() => Cache[1752]??eth(1752, 14016, 8);

		public static string CachedText1753() => Cache[1753]??eth(1753, 14024, 8);

		public static string CachedText1754() => Cache[1754]??eth(1754, 14032, 8);

		/// <summary>
		/// Index 1755 closes the run: 1755 × 8 = 14040. The number of accessors is 1755 − 1334 + 1
		/// = 422, so the second argument spans 10672 to 14040. An accessor added after this one for
		/// index 1756 would pass 1756, 14048 and 8.
		/// </summary>
		public static string CachedText1755() => Cache[1755]??eth(1755, 14040, 8);
	}
}
