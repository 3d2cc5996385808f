namespace Language.Properties
{
	/// <summary>
	/// Separators the person and institution rows put between the parts of a name.
	/// </summary>
	internal static class Resource
	{
		/// <summary>Between the two parts of a surname.</summary>
		internal static string SepartorNazwiska => "-";
		/// <summary>Between first names, surname and the added parts of a display name.</summary>
		internal static string SepartorImion => " ";
		/// <summary>Before, between and after the parents' names.</summary>
		internal static string SeparatorRodzice => "(";
		internal static string SepartorRodzicow => ", ";
		internal static string SeparatorZamykajacyRodzic => ")";
		/// <summary>Around the PESEL number, the death information and the REGON number.</summary>
		internal static string SeparatorPESEL => "(";
		internal static string SeparatorZamykajacyPesel => ")";
		internal static string SeparatorSmierc => "(";
		internal static string SeparatorZamykajacySmierc => ")";
		internal static string SeparatorRegon => " (";
		internal static string SeparatorZamykajacyRegon => ")";
		/// <summary>Between the members of a land community's board and between their IIP identifiers.</summary>
		internal static string WspolnikiOsobaFizyczna => "; ";
		internal static string IIPWspolnikowOsobyFizycznej => "; ";
	}
}
