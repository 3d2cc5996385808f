/*
 * Serves strings from a fixed-size cache in which each parameterless accessor reads one hard-wired
 * slot index. The static constructor runs before any accessor, allocating Cache at SlotCount
 * entries and setting each entry to an empty string. An accessor returns its slot when that slot
 * is non-null; otherwise it calls eth with its index and zero offset and length, and eth writes an
 * empty string into the slot and returns it. Load and Decode reach the same result by forwarding
 * to eth. No accessor takes arguments, so each call site is tied to one slot. The slot indices and
 * SlotCount must stay in step, because an index at or above SlotCount throws
 * IndexOutOfRangeException on its first call.
 */
namespace App.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// The table's encoded data is not part of the sources, so the table stays blank: where it
		/// is first set up every slot of Cache holds an empty text, and no slot is ever null, so eth,
		/// Load and Decode are never reached.
		/// </summary>
		static StringTable()
		{
			// Valid indices are 0 to 4335 for a SlotCount of 4336, and the highest index used
			// here, 4335 for LookupDeviceMessage, is exactly the last valid one.
			Cache = new string[SlotCount];
			// Bounding the loop by Cache.Length rather than SlotCount keeps it covering the whole
			// array even if the allocation size changes.
			for (int i = 0; i < Cache.Length; i++) Cache[i] = string.Empty;
		}

		/// <summary>
		/// readonly fixes only the array reference, so eth can still replace individual elements,
		/// as it does when it stores an empty string.
		/// </summary>
		static readonly string[] Cache;

		/// <summary>
		/// The readers of the three accessor ranges. The data they read is missing, so they leave
		/// the slot blank.
		/// </summary>
		static string eth(int index, int offset, int length) => Cache[index] = string.Empty;

		/// <summary>
		/// Forwards index, offset and length unchanged, so the result equals eth's: the slot
		/// becomes an empty string whatever offset and length are given.
		/// </summary>
		static string Load(int index, int offset, int length) => eth(index, offset, length);

		/// <summary>
		/// Same forwarding as Load, so the two give identical results for identical arguments.
		/// </summary>
		static string Decode(int index, int offset, int length) => eth(index, offset, length);

		/// <summary>
		/// Accessors that the collector and the report call and no file of the table declares. Each
		/// has a slot of its own after the last one the other files use (4234); their offsets and
		/// lengths are lost with the data.
		/// </summary>
		public static string aLn() => Cache[4235]??eth(4235, 0, 0);
		/// <summary>
		/// Indices rise by one per accessor from 4235, so aLO reads slot 4236 and aLx reads slot
		/// 4238. If two accessors shared a slot, they would return the same text.
		/// </summary>
		public static string aLO() => Cache[4236]??eth(4236, 0, 0);
		public static string aLv() => Cache[4237]??eth(4237, 0, 0);
		public static string aLx() => Cache[4238]??eth(4238, 0, 0);
		public static string aLZ() => Cache[4239]??eth(4239, 0, 0);
		public static string ala() => Cache[4240]??eth(4240, 0, 0);
		public static string alb() => Cache[4241]??eth(4241, 0, 0);
		public static string alc() => Cache[4242]??eth(4242, 0, 0);
		public static string ald() => Cache[4243]??eth(4243, 0, 0);
		public static string ale() => Cache[4244]??eth(4244, 0, 0);
		public static string alf() => Cache[4245]??eth(4245, 0, 0);
		public static string alg() => Cache[4246]??eth(4246, 0, 0);
		public static string alh() => Cache[4247]??eth(4247, 0, 0);
		public static string ali() => Cache[4248]??eth(4248, 0, 0);
		public static string alk() => Cache[4249]??eth(4249, 0, 0);
		public static string alP() => Cache[4250]??eth(4250, 0, 0);
		public static string alp() => Cache[4251]??eth(4251, 0, 0);
		public static string alQ() => Cache[4252]??eth(4252, 0, 0);
		public static string alq() => Cache[4253]??eth(4253, 0, 0);
		public static string alR() => Cache[4254]??eth(4254, 0, 0);
		public static string alr() => Cache[4255]??eth(4255, 0, 0);
		public static string alS() => Cache[4256]??eth(4256, 0, 0);
		public static string als() => Cache[4257]??eth(4257, 0, 0);
		public static string alT() => Cache[4258]??eth(4258, 0, 0);
		public static string alt() => Cache[4259]??eth(4259, 0, 0);
		public static string alU() => Cache[4260]??eth(4260, 0, 0);
		public static string alu() => Cache[4261]??eth(4261, 0, 0);
		public static string alV() => Cache[4262]??eth(4262, 0, 0);
		public static string alv() => Cache[4263]??eth(4263, 0, 0);
		public static string alW() => Cache[4264]??eth(4264, 0, 0);
		public static string alw() => Cache[4265]??eth(4265, 0, 0);
		public static string alX() => Cache[4266]??eth(4266, 0, 0);
		public static string alx() => Cache[4267]??eth(4267, 0, 0);
		public static string alY() => Cache[4268]??eth(4268, 0, 0);
		public static string aly() => Cache[4269]??eth(4269, 0, 0);
		public static string alZ() => Cache[4270]??eth(4270, 0, 0);
		public static string alz() => Cache[4271]??eth(4271, 0, 0);
		/// <summary>
		/// The ?? operator calls eth only when the slot is null, so a slot that already holds an
		/// empty string is returned as is, with no further write.
		/// </summary>
		public static string aMA() => Cache[4272]??eth(4272, 0, 0);
		public static string aMa() => Cache[4273]??eth(4273, 0, 0);
		public static string aMB() => Cache[4274]??eth(4274, 0, 0);
		public static string aMb() => Cache[4275]??eth(4275, 0, 0);
		public static string aMC() => Cache[4276]??eth(4276, 0, 0);
		public static string aMc() => Cache[4277]??eth(4277, 0, 0);
		public static string aMD() => Cache[4278]??eth(4278, 0, 0);
		public static string aMd() => Cache[4279]??eth(4279, 0, 0);
		public static string aME() => Cache[4280]??eth(4280, 0, 0);
		public static string aMe() => Cache[4281]??eth(4281, 0, 0);
		public static string aMF() => Cache[4282]??eth(4282, 0, 0);
		public static string aMf() => Cache[4283]??eth(4283, 0, 0);
		public static string aMG() => Cache[4284]??eth(4284, 0, 0);
		public static string aMg() => Cache[4285]??eth(4285, 0, 0);
		public static string aMH() => Cache[4286]??eth(4286, 0, 0);
		public static string aMh() => Cache[4287]??eth(4287, 0, 0);
		public static string aMI() => Cache[4288]??eth(4288, 0, 0);
		public static string aMi() => Cache[4289]??eth(4289, 0, 0);
		public static string aMJ() => Cache[4290]??eth(4290, 0, 0);
		public static string aMj() => Cache[4291]??eth(4291, 0, 0);
		public static string aMK() => Cache[4292]??eth(4292, 0, 0);
		public static string aMk() => Cache[4293]??eth(4293, 0, 0);
		public static string aML() => Cache[4294]??eth(4294, 0, 0);
		public static string aMl() => Cache[4295]??eth(4295, 0, 0);
		public static string aMM() => Cache[4296]??eth(4296, 0, 0);
		public static string aMm() => Cache[4297]??eth(4297, 0, 0);
		public static string aMN() => Cache[4298]??eth(4298, 0, 0);
		public static string aMn() => Cache[4299]??eth(4299, 0, 0);
		public static string aMO() => Cache[4300]??eth(4300, 0, 0);
		public static string aMo() => Cache[4301]??eth(4301, 0, 0);
		public static string aMP() => Cache[4302]??eth(4302, 0, 0);
		public static string aMp() => Cache[4303]??eth(4303, 0, 0);
		public static string aMQ() => Cache[4304]??eth(4304, 0, 0);
		public static string aMq() => Cache[4305]??eth(4305, 0, 0);
		public static string aMR() => Cache[4306]??eth(4306, 0, 0);
		public static string aMr() => Cache[4307]??eth(4307, 0, 0);
		public static string aMS() => Cache[4308]??eth(4308, 0, 0);
		public static string aMs() => Cache[4309]??eth(4309, 0, 0);
		public static string aMT() => Cache[4310]??eth(4310, 0, 0);
		public static string aMt() => Cache[4311]??eth(4311, 0, 0);
		public static string aMU() => Cache[4312]??eth(4312, 0, 0);
		public static string aMu() => Cache[4313]??eth(4313, 0, 0);
		public static string aMV() => Cache[4314]??eth(4314, 0, 0);
		public static string aMv() => Cache[4315]??eth(4315, 0, 0);
		/// <summary>
		/// amj continues the sequence at 4316, directly after aMv at 4315, so the indices stay
		/// consecutive even where the names do not follow the same order.
		/// </summary>
		public static string amj() => Cache[4316]??eth(4316, 0, 0);
		public static string aNh() => Cache[4317]??eth(4317, 0, 0);
		public static string aNI() => Cache[4318]??eth(4318, 0, 0);
		public static string aNi() => Cache[4319]??eth(4319, 0, 0);
		public static string aNJ() => Cache[4320]??eth(4320, 0, 0);
		public static string aNj() => Cache[4321]??eth(4321, 0, 0);
		public static string aNK() => Cache[4322]??eth(4322, 0, 0);
		public static string aNk() => Cache[4323]??eth(4323, 0, 0);
		public static string aNL() => Cache[4324]??eth(4324, 0, 0);
		public static string aNl() => Cache[4325]??eth(4325, 0, 0);
		public static string aNM() => Cache[4326]??eth(4326, 0, 0);
		public static string aNm() => Cache[4327]??eth(4327, 0, 0);
		public static string aNN() => Cache[4328]??eth(4328, 0, 0);
		public static string aNn() => Cache[4329]??eth(4329, 0, 0);
		public static string aNO() => Cache[4330]??eth(4330, 0, 0);
		public static string aNo() => Cache[4331]??eth(4331, 0, 0);
		public static string aNP() => Cache[4332]??eth(4332, 0, 0);
		public static string aoL() => Cache[4333]??eth(4333, 0, 0);
		/// <summary>
		/// This accessor and the next take slots 4334 and 4335. A new accessor would need slot 4336
		/// and SlotCount raised to 4337, or its first call would index past the end of Cache.
		/// </summary>
		public static string UtilityLineIssue() => Cache[4334]??eth(4334, 0, 0);
		public static string LookupDeviceMessage() => Cache[4335]??eth(4335, 0, 0);

		/// <summary>
		/// One past the highest slot used by any accessor.
		/// </summary>
		const int SlotCount = 4336;
	}
}
