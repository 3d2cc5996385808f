/*
 * Declares enums and an interface for subject data: an enum for sex, an enum for the kind of
 * registered subject (persons, public bodies, companies, marriages and others), and an interface
 * for anything that exposes a name. Each enum member carries an EnumAttribute whose second
 * argument is the member's integer value written as a decimal string, so the number and the code
 * match. The fourth attribute argument is left empty in every member here. The interface has no
 * tie to either enum and only requires a readable Nazwa string.
 */
namespace GMLLib.EGiB.DanePodmiotowe
{
	/// <summary>
	/// The two members are 1 and 2, with codes "1" and "2". The default value 0 is neither, so an
	/// unset field can be told apart from both.
	/// </summary>
	public enum EGB_Plec
	{
		[EnumAttribute("meska", "1", "płeć męska", "")]
		meska = 1,

		[EnumAttribute("zenska", "2", "płeć żeńska", "")]
		zenska = 2
	}

	/// <summary>
	/// Values run from 1 to 38 and then from 40 to 47, with no 39. Each value equals its code
	/// string, for example 25 has the code "25", and 47 inne is the catch-all.
	/// </summary>
	public enum EGB_StatusPodmiotuEwid
	{
		/// <summary>
		/// Members 1 and 2 split natural persons by Polish citizenship, and members 34 and 35 make
		/// the same split for married couples.
		/// </summary>
		[EnumAttribute("osobaFizycznaLegitymujacaSieObywatelstwemPolskim", "1", "osoba fizyczna legitymująca się obywatelstwem polskim", "")]
		osobaFizycznaLegitymujacaSieObywatelstwemPolskim = 1,

		[EnumAttribute("osobaFizycznaBezObywatelstwaPolskiego", "2", "osoba fizyczna bez obywatelstwa polskiego", "")]
		osobaFizycznaBezObywatelstwaPolskiego = 2,

		[EnumAttribute("skarbPanstwa", "3", "Skarb Państwa", "")]
		skarbPanstwa = 3,

		[EnumAttribute("gminaLubZwiazekMiedzygminny", "4", "gmina lub związek międzygminny", "")]
		gminaLubZwiazekMiedzygminny = 4,

		[EnumAttribute("solectwo", "5", "sołectwo", "")]
		solectwo = 5,

		[EnumAttribute("panstwowaOsobaPrawnaLubJednoosobowaSpolkaSkarbuPanstwa", "6", "państwowa osoba prawna lub jednoosobowa spółka Skarbu Państwa", "")]
		panstwowaOsobaPrawnaLubJednoosobowaSpolkaSkarbuPanstwa = 6,

		[EnumAttribute("panstwoweGospodarstwoLesneLasyPanstwowe", "7", "Państwowe Gospodarstwo Leśne – Lasy Państwowe", "")]
		panstwoweGospodarstwoLesneLasyPanstwowe = 7,

		[EnumAttribute("agencjaNieruchomosciRolnych", "8", "Agencja Nieruchomości Rolnych - ANR", "")]
		agencjaNieruchomosciRolnych = 8,

		[EnumAttribute("agencjaMieniaWojskowego", "9", "Agencja Mienia Wojskowego - AMW", "")]
		agencjaMieniaWojskowego = 9,

		[EnumAttribute("wojskowaAgencjaMieszkaniowa", "10", "Wojskowa Agencja Mieszkaniowa - WAM", "")]
		wojskowaAgencjaMieszkaniowa = 10,

		/// <summary>
		/// Values 11 to 14 cover organisational units without legal personality at four levels of
		/// administration. Values 15 to 17 cover the legal persons or sole companies of the three
		/// self-government levels. Every value is set explicitly, so reordering these declarations
		/// would not change any number.
		/// </summary>
		[EnumAttribute("panstwowaJednostkaOrganizacyjnaBezOsobowosciPrawnej", "11", "państwowa jednostka organizacyjna bez osobowości prawnej", "")]
		panstwowaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 11,

		[EnumAttribute("gminnaJednostkaOrganizacyjnaBezOsobowosciPrawnej", "12", "gminna jednostka organizacyjna bez osobowości prawnej", "")]
		gminnaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 12,

		[EnumAttribute("powiatowaJednostkaOrganizacyjnaBezOsobowosciPrawnej", "13", "powiatowa jednostka organizacyjna bez osobowości prawnej", "")]
		powiatowaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 13,

		[EnumAttribute("wojewodzkaJednostkaOrganizacyjnaBezOsobowosciPrawnej", "14", "wojewódzka jednostka organizacyjna bez osobowości prawnej", "")]
		wojewodzkaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 14,

		[EnumAttribute("gminnaOsobaPrawnaLubJednoosobowaSpolkaGminy", "15", "gminna osoba prawna lub jednoosobowa spółka gminy", "")]
		gminnaOsobaPrawnaLubJednoosobowaSpolkaGminy = 15,

		[EnumAttribute("powiatowaOsobaPrawnaLubJednoosobowaSpolkaPowiatu", "16", "powiatowa osoba prawna lub jednoosobowa spółka powiatu", "")]
		powiatowaOsobaPrawnaLubJednoosobowaSpolkaPowiatu = 16,

		[EnumAttribute("wojewodzkaOsobaPrawnaLubJednoosobowaSpolkaWojewodztwa", "17", "wojewódzka osoba prawna lub jednoosobowa spółka województwa", "")]
		wojewodzkaOsobaPrawnaLubJednoosobowaSpolkaWojewodztwa = 17,

		/// <summary>
		/// Values 18 to 22 and 42 to 46 name offices, officials or governing bodies rather than
		/// property-holding entities.
		/// </summary>
		[EnumAttribute("ministerSkarbuPanstwa", "18", "minister właściwy do spraw Skarbu Państwa", "")]
		ministerSkarbuPanstwa = 18,

		[EnumAttribute("starosta", "19", "starosta", "")]
		starosta = 19,

		[EnumAttribute("wojtBurmistrzPrezydentMiasta", "20", "wójt, burmistrz, prezydent miasta", "")]
		wojtBurmistrzPrezydentMiasta = 20,

		[EnumAttribute("zarzadPowiatu", "21", "zarząd powiatu", "")]
		zarzadPowiatu = 21,

		[EnumAttribute("zarzadWojewodztwa", "22", "zarząd województwa", "")]
		zarzadWojewodztwa = 22,

		[EnumAttribute("spoldzielniaMieszkaniowa", "23", "spółdzielnia mieszkaniowa", "")]
		spoldzielniaMieszkaniowa = 23,

		[EnumAttribute("spoldzielniaLubZwiazekSpoldzielni", "24", "spółdzielnia lub związek spółdzielni (z wyłączeniem mieszkaniowych)", "")]
		spoldzielniaLubZwiazekSpoldzielni = 24,

		[EnumAttribute("kosciolyLubZwiazkiWyznaniowe", "25", "kościoły lub związki wyznaniowe", "")]
		kosciolyLubZwiazkiWyznaniowe = 25,

		[EnumAttribute("spolkaHandlowaNieBedacaCudzoziemcem", "26", "spółka handlowa nie będąca cudzoziemcem", "")]
		spolkaHandlowaNieBedacaCudzoziemcem = 26,

		[EnumAttribute("spolkaHandlowaBedacaCudzoziemcem", "27", "spółka handlowa będąca cudzoziemcem", "")]
		spolkaHandlowaBedacaCudzoziemcem = 27,

		[EnumAttribute("osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem", "28", "osoba prawna, inna niż spółka handlowa, będąca cudzoziemcem", "")]
		osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem = 28,

		[EnumAttribute("partiaPolityczna", "29", "partia polityczna", "")]
		partiaPolityczna = 29,

		[EnumAttribute("stowarzyszenie", "30", "stowarzyszenie", "")]
		stowarzyszenie = 30,

		[EnumAttribute("jednOrganizacyjnaNieBedacaOsobaPrawnaZeZdolnosciaPrawna", "31", "jednostka organizacyjna nie będąca osobą prawną, której ustawa przyznała zdolność prawną", "")]
		jednOrganizacyjnaNieBedacaOsobaPrawnaZeZdolnosciaPrawna = 31,

		[EnumAttribute("podmiotyPozostajaceWeWspolwlasnosciLacznej", "32", "podmioty, inne niż małżeństwo, pozostające we współwłasności łącznej do nieruchomości", "")]
		podmiotyPozostajaceWeWspolwlasnosciLacznej = 32,

		[EnumAttribute("spolkaCywilna", "33", "spółka cywilna", "")]
		spolkaCywilna = 33,

		[EnumAttribute("malzenstwoObywateliPolskich", "34", "małżeństwo obywateli polskich", "")]
		malzenstwoObywateliPolskich = 34,

		[EnumAttribute("malzenstwoJedenCudzoziemiec", "35", "małżeństwo, w którym co najmniej jeden ze współmałżonków jest cudzoziemcem", "")]
		malzenstwoJedenCudzoziemiec = 35,

		[EnumAttribute("wojewodztwo", "36", "województwo", "")]
		wojewodztwo = 36,

		[EnumAttribute("powiat", "37", "powiat", "")]
		powiat = 37,

		[EnumAttribute("spoldzielniaRolnicza", "38", "spółdzielnia rolnicza", "")]
		spoldzielniaRolnicza = 38,

		/// <summary>
		/// Value 40 follows 38 directly. Casting the integer 39 to this enum compiles but gives a
		/// value with no declared name, and Enum.IsDefined returns false for it.
		/// </summary>
		[EnumAttribute("wlascicielNieustalony", "40", "właściciel nieustalony", "")]
		wlascicielNieustalony = 40,

		[EnumAttribute("wspolnotaGruntowa", "41", "wspólnota gruntowa", "")]
		wspolnotaGruntowa = 41,

		[EnumAttribute("ministerGospodarkiMorskiej", "42", "minister właściwy ds. gospodarki morskiej", "")]
		ministerGospodarkiMorskiej = 42,

		[EnumAttribute("prezesKrajowegoZarzaduGospodarkiWodnej", "43", "Prezes Krajowego Zarządu Gospodarki Wodnej", "")]
		prezesKrajowegoZarzaduGospodarkiWodnej = 43,

		[EnumAttribute("generalnyDyrektorDrogKrajowychIAutostrad", "44", "Generalny Dyrektor Dróg Krajowych i Autostrad", "")]
		generalnyDyrektorDrogKrajowychIAutostrad = 44,

		[EnumAttribute("dyrektorParkuNarodowego", "45", "dyrektor parku narodowego", "")]
		dyrektorParkuNarodowego = 45,

		[EnumAttribute("marszalekWojewodztwa", "46", "marszałek województwa", "")]
		marszalekWojewodztwa = 46,

		/// <summary>
		/// Here the catch-all inne uses the numeric code "47", whereas the inne members of the
		/// BDOT500 enums use letter codes.
		/// </summary>
		[EnumAttribute("inne", "47", "inne", "")]
		inne = 47
	}

	/// <summary>
	/// Declares only a getter, so an implementer may compute Nazwa or return a stored field, and
	/// the interface itself gives callers no way to set it.
	/// </summary>
	public interface IPodmiotNazwany
	{
		string Nazwa { get; }
	}
}
