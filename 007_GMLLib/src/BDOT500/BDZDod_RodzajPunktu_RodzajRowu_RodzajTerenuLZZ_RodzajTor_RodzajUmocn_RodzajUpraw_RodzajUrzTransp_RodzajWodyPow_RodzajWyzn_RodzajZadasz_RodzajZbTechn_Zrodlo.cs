/*
 * Declares the BDOT500 code lists as enums whose members are numbered from 1 upward without gaps.
 * Each member carries an EnumAttribute with four strings: the member's own name, a short code, a
 * lowercase description and a capitalised description. The enums hold no logic, and the attribute
 * strings are the only link between a member and its text forms, so renaming a member does not
 * change its first attribute argument unless that argument is edited as well. Because numbering
 * starts at 1, a field of any of these types left at its default value 0 matches no declared
 * member.
 */
namespace GMLLib.BDOT500
{
	public enum BDZ_RodzajPunktu
	{
		[EnumAttribute("punktWysokosciowyNaturalny", "n", "punkt wysokościowy naturalny", "punkt wysokościowy naturalny")]
		punktWysokosciowyNaturalny = 1,

		[EnumAttribute("punktWysokosciowySztuczny", "s", "punkt wysokościowy sztuczny", "punkt wysokościowy sztuczny")]
		punktWysokosciowySztuczny = 2
	}

	public enum BDZ_RodzajRowu
	{
		[EnumAttribute("obszarObjetyDrenowaniem", "od", "obszar objęty drenowaniem", "Obszar objęty drenowaniem")]
		obszarObjetyDrenowaniem = 1,

		[EnumAttribute("rowMelioracyjny", "rm", "rów melioracyjny", "Rów melioracyjny")]
		rowMelioracyjny = 2,

		[EnumAttribute("rowPrzydrozny", "rp", "rów przydrożny", "Rów przydrożny")]
		rowPrzydrozny = 3
	}

	/// <summary>
	/// Five members: three forest kinds and two tree or shrub covers, each with a two-letter code
	/// that is distinct within this enum.
	/// </summary>
	public enum BDZ_RodzajTerenuLZZ
	{
		[EnumAttribute("lasIglasty", "li", "las iglasty", "Las iglasty")]
		lasIglasty = 1,

		[EnumAttribute("lasLisciasty", "ll", "las liściasty", "Las liściasty")]
		lasLisciasty = 2,

		[EnumAttribute("lasMieszany", "lm", "las mieszany", "Las mieszany")]
		lasMieszany = 3,

		[EnumAttribute("zadrzewienie", "zd", "zadrzewienie", "Zadrzewienie")]
		zadrzewienie = 4,

		[EnumAttribute("zakrzewienie", "zk", "zakrzewienie", "Zakrzewienie")]
		zakrzewienie = 5
	}

	public enum BDZ_RodzajTor
	{
		[EnumAttribute("torKolejowy", "poc", "tor kolejowy", "Tor kolejowy")]
		torKolejowy = 1,

		[EnumAttribute("torMetra", "mtr", "tor metra", "Tor metra")]
		torMetra = 2,

		[EnumAttribute("torTramwajowy", "trm", "tor tramwajowy", "Tor tramwajowy")]
		torTramwajowy = 3
	}

	public enum BDZ_RodzajUmocn
	{
		[EnumAttribute("ostroga", "osr", "ostroga", "Ostroga")]
		ostroga = 1,

		[EnumAttribute("scianaOporowa", "sop", "ściana oporowa", "Ściana oporowa")]
		scianaOporowa = 2
	}

	public enum BDZ_RodzajUpraw
	{
		[EnumAttribute("ogrodDzialkowy", "odz", "ogród działkowy", "Ogród działkowy")]
		ogrodDzialkowy = 1,

		[EnumAttribute("uprawaSadownicza", "upr", "uprawa sadownicza", "Uprawa sadownicza")]
		uprawaSadownicza = 2,

		[EnumAttribute("trawnik", "tr", "trawnik", "Trawnik")]
		trawnik = 3
	}

	/// <summary>
	/// The catch-all inne uses the code "i", which BDZ_RodzajZbTechn.inny also uses, so short codes
	/// are unique only within one enum and a code alone does not show which enum it belongs to.
	/// </summary>
	public enum BDZ_RodzajUrzTransp
	{
		[EnumAttribute("kolejLinowa", "kln", "kolej linowa", "Kolej linowa")]
		kolejLinowa = 1,

		[EnumAttribute("odbojLubDalba", "odb", "odbój lub dalba", "Odbój lub dalba")]
		odbojLubDalba = 2,

		[EnumAttribute("poler", "pol", "poler", "Poler")]
		poler = 3,

		[EnumAttribute("suwnica", "suw", "suwnica", "Suwnica")]
		suwnica = 4,

		[EnumAttribute("tasmociag", "tsm", "taśmociąg", "Taśmociąg")]
		tasmociag = 5,

		[EnumAttribute("wyciagNarciarski", "wnr", "wyciąg narciarski", "Wyciąg narciarski")]
		wyciagNarciarski = 6,

		[EnumAttribute("inne", "i", "inne", "Inne")]
		inne = 7
	}

	public enum BDZ_RodzajWodyPow
	{
		[EnumAttribute("wodaMorska", "pm", "woda morska", "Woda morska")]
		wodaMorska = 1,

		[EnumAttribute("wodaPlynaca", "po", "woda płynąca", "Woda płynąca")]
		wodaPlynaca = 2,

		[EnumAttribute("wodaStojaca", "ps", "woda stojąca", "Woda stojąca")]
		wodaStojaca = 3,

		[EnumAttribute("wodaWUrzadzeniuWodnym", "pu", "woda w urządzeniu wodnym", "Woda w urządzeniu wodnym")]
		wodaWUrzadzeniuWodnym = 4
	}

	public enum BDZ_RodzajWyzn
	{
		[EnumAttribute("chrzescijanskie", "ch", "chrześcijańskie", "Chrześcijańskie")]
		chrzescijanskie = 1,

		[EnumAttribute("niechrzescijanskie", "nch", "niechrześcijańskie", "Niechrześcijańskie")]
		niechrzescijanskie = 2
	}

	public enum BDZ_RodzajZadasz
	{
		[EnumAttribute("odkryty", "o", "odkryty", "Odkryty")]
		odkryty = 1,

		[EnumAttribute("podCzasza", "cz", "pod czaszą", "Pod czaszą")]
		podCzasza = 2
	}

	public enum BDZ_RodzajZbTechn
	{
		[EnumAttribute("zbiornikNaCiecz", "zc", "zbiornik na ciecz", "Zbiornik na ciecz")]
		zbiornikNaCiecz = 1,

		[EnumAttribute("zbiornikNaMaterialySypkie", "zs", "zbiornik na materiały sypkie", "Zbiornik na materiały sypkie")]
		zbiornikNaMaterialySypkie = 2,

		/// <summary>
		/// Shares the code "i" with BDZ_RodzajUrzTransp.inne, so matching by code has to be done
		/// against this enum specifically.
		/// </summary>
		[EnumAttribute("inny", "i", "inny", "Inny")]
		inny = 3
	}

	/// <summary>
	/// Unlike the other enums in this file, the codes here are single uppercase letters, and the
	/// descriptions are long phrases about how a geometry was obtained.
	/// </summary>
	public enum BDZ_Zrodlo
	{
		[EnumAttribute("pomiarNaOsnowe", "O", "pomiar na osnowę i obliczenia, w tym pomiary GNSS powiązane z osnową", "Pomiar na osnowę i obliczenia, w tym pomiary GNSS powiązane z osnową")]
		pomiarNaOsnowe = 1,

		[EnumAttribute("digitalizacjaIWektoryzacja", "D", "digitalizacja mapy i wektoryzacja rastra mapy", "Digitalizacja mapy i wektoryzacja rastra mapy")]
		digitalizacjaIWektoryzacja = 2,

		[EnumAttribute("fotogrametria", "F", "fotogrametria", "Fotogrametria.")]
		fotogrametria = 3,

		[EnumAttribute("pomiarWOparciuOElementyMapy", "M", "pomiar w oparciu o elementy mapy lub dane projektowe", "Pomiar w oparciu o elementy mapy lub dane projektowe")]
		pomiarWOparciuOElementyMapy = 4,

		[EnumAttribute("inne", "I", "inne", "Inne")]
		inne = 5,

		/// <summary>
		/// Members 6 and 7 record missing or faulty source data rather than a survey method, but
		/// they are still ordinary declared members with their own codes.
		/// </summary>
		[EnumAttribute("nieokreslone", "X", "nieokreślone - brak danych", "Nieokreślone - brak danych")]
		nieokreslone = 6,

		[EnumAttribute("niepoprawne", "N", "niepoprawne - brak miar kontrolnych, błędne dane", "Niepoprawne - brak miar kontrolnych, błędne dane")]
		niepoprawne = 7
	}
}
