/*
 * Holds the string constants shared by the GML feature classes: namespace URIs, local element and
 * attribute names matched when reading, "prefix:" qualified names used when writing, class names,
 * identifier separators, regular expressions for identifier parts, and message and label texts.
 * Everything is a compile-time const, so callers embed the values when they are built. Some values
 * are repeated across classes, either by referring to another constant or by repeating the same
 * literal. Constants built from another constant follow it automatically. Repeated literals must
 * be changed together to stay equal.
 */
namespace GMLLib2
{
    // Names of the GML application schemas read and written by the feature classes. Element and
    // attribute names are the local names matched when reading (and written unprefixed); names
    // that start with a prefix are qualified names for writing; *Namespace/NS/ns* are namespace
    // URIs; Nazwa*/Klasa*/*_NazwaKlasy are class names.

    public static class GMLConsts
    {
        /// <summary>
        /// Namespace URI of the RCN elements; RCN_GMLConsts holds their local names.
        /// </summary>
        public const string RCN = "urn:gugik:specyfikacje:gmlas:rejestrCenNieruchomosci:1.0";
        /// <summary>
        /// Local names of the three parts of an object identifier. RCN_GMLConsts takes its localId,
        /// nameSpace and versionId from these three, so both schemas match the same names.
        /// </summary>
        public const string localId = "lokalnyId";
        public const string nameSpace = "przestrzenNazw";
        public const string versionId = "wersjaId";
        /// <summary>
        /// Separator between namespace, local id and version in a gml:id.
        /// </summary>
        public const string PrzestrzenIGML = "_";
        /// <summary>
        /// The time separator of a version, not allowed in a gml:id, and what replaces it.
        /// </summary>
        public const string T = ":";
        public const string PrzestrzenIGMLZUkosnikiem = "-";
    }

    /// <summary>
    /// Namespaces of the identifiers' producers that are rewritten when read. The original pairs
    /// name a vendor and are not known here, so each pair is the identity.
    /// </summary>
    public static class GMLConsts_X
    {
        public const string PrzestrzenNazw_Talbedex = "PL.PZGiK";
        public const string PrzestrzenNazw_Welteren = PrzestrzenNazw_Talbedex;
        public const string PrzestrzenNazw_ePRG_Talbedex_pl = "PL.ePRG";
        public const string PrzestrzenNazw_ePRG_Welteren_pl = PrzestrzenNazw_ePRG_Talbedex_pl;
    }

    /// <summary>
    /// Patterns for identifier parts, meant for System.Text.RegularExpressions.
    /// </summary>
    public static class GMLRegex
    {
        /// <summary>
        /// Matches a run of one or more ASCII letters, digits, underscores, hyphens or dots. It has
        /// no anchors, so on "ab cd" it finds "ab" rather than failing.
        /// </summary>
        public const string RegexFII = @"[A-Za-z0-9_\-\.]+";
        /// <summary>
        /// A literal "PL." (the dot is escaped) followed by at least one character of the same set
        /// as RegexFII. For example, "PL.PZGiK" and "PL.ePRG" match in full, while "PLX" does not
        /// match at all.
        /// </summary>
        public const string RegexPrzestrzenNazw = @"PL\.[A-Za-z0-9_\-\.]+";
    }

    public static class RCN_GMLConsts
    {
        /// <summary>
        /// Prefix of the RCN elements.
        /// </summary>
        public const string rcn = "rcn";
        public const string RCN_Transakcja = "RCN_Transakcja";
        public const string RCN_Dokument = "RCN_Dokument";
        public const string RCN_IdentyfikatorIIP = "RCN_IdentyfikatorIIP";
        /// <summary>
        /// Aliases of the GMLConsts identifier names, so the RCN and general values cannot drift
        /// apart.
        /// </summary>
        public const string localId = GMLConsts.localId;
        public const string nameSpace = GMLConsts.nameSpace;
        public const string versionId = GMLConsts.versionId;
        public const string oznaczenieTransakcji = "oznaczenieTransakcji";
        public const string rodzajTransakcji = "rodzajTransakcji";
        public const string rodzajRynku = "rodzajRynku";
        public const string stronaSprzedajaca = "stronaSprzedajaca";
        public const string stronaKupujaca = "stronaKupujaca";
        public const string cenaTransakcjiBrutto = "cenaTransakcjiBrutto";
        public const string kwotaPodatkuVAT = "kwotaPodatkuVAT";
        public const string podstawaPrawna = "podstawaPrawna";
        public const string nieruchomosc = "nieruchomosc";
        public const string oznaczenieDokumentu = "oznaczenieDokumentu";
        public const string dataSporzadzeniaDokumentu = "dataSporzadzeniaDokumentu";
        public const string tworcaDokumentu = "tworcaDokumentu";
        /// <summary>
        /// Href of the placeholder written when a transaction has no property.
        /// </summary>
        public const string nil_nc = "";
    }

    public static class Resources
    {
        /// <summary>
        /// Namespace URI of the egb elements. The classes in this document pass it to RenameElement
        /// together with an "egb:"-prefixed name.
        /// </summary>
        public const string NS = "urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0";
        /// <summary>
        /// Element that the general-object level of the chain leaves for its subclasses.
        /// </summary>
        public const string BT = "EGB_OgolnyObiekt";
        /// <summary>
        /// Href of a placeholder reference, and the label of a block of another kind.
        /// </summary>
        public const string A = "";
        /// <summary>
        /// The element name and the class name hold the same literal but are separate constants, so
        /// changing one leaves the other as it was.
        /// </summary>
        public const string EGB_JednostkaRejestrowa_Name = "EGB_JednostkaRejestrowa";
        public const string EGB_JednostkaRejestrowa_NazwaKlasy = "EGB_JednostkaRejestrowa";
        public const string EGB_Budynek_Name = "EGB_Budynek";
        public const string EGB_Budynek_NazwaKlasy = "EGB_Budynek";
        public const string EGB_Budynek_W = "W";
        public const string EGB_Budynek_idBudynku = "idBudynku";
        public const string EGB_Budynek_geometria = "geometria";
        public const string EGB_Budynek_rodzajWgKST = "rodzajWgKST";
        public const string EGB_Budynek_liczbaKondygnacjiNadziemnych = "liczbaKondygnacjiNadziemnych";
        public const string EGB_Budynek_liczbaKondygnacjiPodziemnych = "liczbaKondygnacjiPodziemnych";
        public const string EGB_Budynek_powZabudowy = "powZabudowy";
        public const string EGB_Budynek_lacznaPowUzytkowaLokaliWyodrebnionych = "lacznaPowUzytkowaLokaliWyodrebnionych";
        public const string EGB_Budynek_lacznaPowUzytkowaLokaliNiewyodrebnionych = "lacznaPowUzytkowaLokaliNiewyodrebnionych";
        public const string EGB_Budynek_lacznaPowUzytkowaPomieszczenPrzynaleznych = "lacznaPowUzytkowaPomieszczenPrzynaleznych";
        public const string EGB_Budynek_dokumentWlasnosci = "dokumentWlasnosci";
        public const string EGB_Budynek_numerKW = "numerKW";
        public const string EGB_Budynek_dodatkoweInformacje = "dodatkoweInformacje";
        public const string EGB_Budynek_dzialkaZabudowana = "dzialkaZabudowana";
        public const string EGB_Budynek_adresBudynku = "adresBudynku";
        public const string EGB_Budynek_JRBdlaBudynku = "JRBdlaBudynku";
        public const string EGB_BlokBudynku_Name = "EGB_BlokBudynku";
        public const string EGB_BlokBudynku_NazwaKlasy = "EGB_BlokBudynku";
        /// <summary>
        /// Composite format taking two values joined by a slash. For example, string.Format with 3
        /// and -1 gives "3/-1".
        /// </summary>
        public const string EGB_BlokBudynku_NumeryKondygnacji = "{0}/{1}";
        public const string EGB_BlokBudynku_geometria = "geometria";
        public const string EGB_BlokBudynku_rodzajBloku = "rodzajBloku";
        public const string EGB_BlokBudynku_oznaczenieBloku = "oznaczenieBloku";
        public const string EGB_BlokBudynku_numerNajwyzszejKondygnacji = "numerNajwyzszejKondygnacji";
        public const string EGB_BlokBudynku_numerNajnizszejKondygnacji = "numerNajnizszejKondygnacji";
        public const string EGB_BlokBudynku_budynekZBlokiemBud = "budynekZBlokiemBud";
    }

    /// <summary>
    /// These three names repeat, as separate literals, the EGB_JEDNOSTKA_REJESTR_* values in
    /// EGB_PropertyStrings. The two sets must be edited together.
    /// </summary>
    public static class EGB_LicznoscStrings
    {
        public const string JednostkaRejestrowaGruntow = "EGB_JednostkaRejestrowaGruntow";
        public const string JednostkaRejestrowaBudynkow = "EGB_JednostkaRejestrowaBudynkow";
        public const string JednostkaRejestrowaLokali = "EGB_JednostkaRejestrowaLokali";
        /// <summary>
        /// Href of the placeholder reference written for a missing required reference.
        /// </summary>
        public const string XLink_Href = "";
    }

    public static class EGB_PropertyStrings
    {
        /// <summary>
        /// Same URI as Resources.NS, referenced rather than copied, so it follows any change there.
        /// </summary>
        public const string eop_Namespace = Resources.NS;
        /// <summary>
        /// Takes its value from Resources.EGB_JednostkaRejestrowa_Name, while the three
        /// register-unit kinds below are literals.
        /// </summary>
        public const string EGB_JEDNOSTKA_REJESTROWA = Resources.EGB_JednostkaRejestrowa_Name;
        public const string EGB_JEDNOSTKA_REJESTR_GRUNT = "EGB_JednostkaRejestrowaGruntow";
        public const string EGB_JEDNOSTKA_REJESTR_BUD = "EGB_JednostkaRejestrowaBudynkow";
        public const string EGB_JEDNOSTKA_REJESTR_LOKALI = "EGB_JednostkaRejestrowaLokali";
        public const string idJednostkiRejestrowej = "idJednostkiRejestrowej";
        public const string grupaRejestrowa = "grupaRejestrowa";
        public const string licznikUdzialuWNieruchomWspolnej = "licznikUdzialuWNieruchomWspolnej";
        public const string mianownikUdzialuWNieruchomWspolnej = "mianownikUdzialuWNieruchomWspolnej";
        public const string JRGZwiazanaZJRB = "JRGZwiazanaZJRB";
        public const string JRGZwiazanaZJRL = "JRGZwiazanaZJRL";
        public const string czescWspolnaDlaLokalu = "czescWspolnaDlaLokalu";
        /// <summary>
        /// A second local name kept beside czescWspolnaDlaLokalu. Unlike the other names here, it
        /// has no "egb:"-qualified counterpart below.
        /// </summary>
        public const string czescWspolnaDlaLokaluAlias = "budynekZWyodrebnionymLokalem";
        public const string lokalizacjaJRG = "lokalizacjaJRG";
        public const string lokalizacjaJRB = "lokalizacjaJRB";
        public const string lokalizacjaJRL = "lokalizacjaJRL";
        /// <summary>
        /// Each eop_ constant is "egb:" plus the matching local name above, for example
        /// eop_grupaRejestrowa is "egb:grupaRejestrowa". Renaming a local name renames its
        /// qualified form too.
        /// </summary>
        public const string eop_idJednostkiRejestrowej = "egb:" + idJednostkiRejestrowej;
        public const string eop_grupaRejestrowa = "egb:" + grupaRejestrowa;
        public const string eop_licznikUdzialuWNieruchomWspolnej = "egb:" + licznikUdzialuWNieruchomWspolnej;
        public const string eop_mianownikUdzialuWNieruchomWspolnej = "egb:" + mianownikUdzialuWNieruchomWspolnej;
        public const string eop_JRGZwiazanaZJRB = "egb:" + JRGZwiazanaZJRB;
        public const string eop_JRGZwiazanaZJRL = "egb:" + JRGZwiazanaZJRL;
        public const string eop_czescWspolnaDlaLokalu = "egb:" + czescWspolnaDlaLokalu;
        public const string eop_lokalizacjaJRG = "egb:" + lokalizacjaJRG;
        public const string eop_lokalizacjaJRB = "egb:" + lokalizacjaJRB;
        public const string eop_lokalizacjaJRL = "egb:" + lokalizacjaJRL;
    }

    public static class OT_BDOT500_Template
    {
        public const string AtrybutObiektuGeometria = "geometria";
        public const string AtrybutObiektuRodzajObiektu = "rodzajObiektu";
        public const string AtrybutObiektuRodzajObiektuSport = "rodzajObiektuSport";
        public const string AtrybutObiektuRodzajOgrodzenia = "rodzajOgrodzenia";
        public const string KlasaOgrodzenia = "OT_Ogrodzenia";
        public const string KlasaSportIRekreacja = "OT_SportIRekreacja";
        public const string KlasaZagospodarowanieTerenu = "OT_ZagospodarowanieTerenu";
        /// <summary>
        /// The "ot:" names are built from the class and attribute names above, so they change along
        /// with them.
        /// </summary>
        public const string ElementOgrodzenia = "ot:" + KlasaOgrodzenia;
        public const string ElementSportIRekreacja = "ot:" + KlasaSportIRekreacja;
        public const string ElementZagospodarowanieTerenu = "ot:" + KlasaZagospodarowanieTerenu;
        public const string ElementRodzajOgrodzenia = "ot:" + AtrybutObiektuRodzajOgrodzenia;
        public const string ElementRodzajObiektuSport = "ot:" + AtrybutObiektuRodzajObiektu;
        public const string ElementRodzajObiektuZagospod = "ot:" + AtrybutObiektuRodzajObiektu;
        /// <summary>
        /// Display labels, not element names.
        /// </summary>
        public const string LabelBoisko = "Boisko";
        public const string LabelInnyZagospodTerenu = "Inne zagospodarowanie terenu";
    }

    public static class Wspolne
    {
        /// <summary>
        /// Namespace URI of the network equipment (ges) elements.
        /// </summary>
        public const string nsSIUUrzadzenia = "urn:gugik:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0";
        public const string nazwaKlasySIUUrzadzWodocig = "GES_UrzadzeniaSiecWodociagowa";
        public const string nazwaKlasySIUUrzadzTLin = "GES_UrzadzeniaTowarzyszaceLiniowe";
        public const string aplikacjaUrzadzenieWodociagowe = "urzadzenieWodociagowe";
        /// <summary>
        /// Alias of nazwaKlasySIUUrzadzTLin, so both always hold the same class name.
        /// </summary>
        public const string GUPUrzadzeniaTowarzyszaceLiniowe = nazwaKlasySIUUrzadzTLin;
        /// <summary>
        /// Written with its "ges:" prefix, unlike the unprefixed local names beside it.
        /// </summary>
        public const string aplikacjaDaneUrzadzenia = "ges:daneUrzadzenia";
        public const string aplikacjaGeometriaLiniowa = "geometria";
        public const string aplikacjaRodzajUrzadzenia = "rodzajUrzadzenia";
        public const string aplikacjaRodzajSieci = "rodzajSieci";
        public const string aplikacjaSrednica = "srednica";
        public const string aplikacjaWymiarPoziomy = "wymiarPoziomy";
        public const string aplikacjaWymiarPionowy = "wymiarPionowy";
    }

    public static class Podpis
    {
        public const string GES_RUW_uw = "uw";
        public const string GES_RUW_r = "r";
        public const string GES_RUTL_l = "l";
        /// <summary>
        /// Built at compile time as "wymiarPionowy, wymiarPoziomy": vertical first, then
        /// horizontal. This is the same order as the {0} and {1} placeholders of
        /// Komunikaty.GES_UTL_18.
        /// </summary>
        public const string GES_UTL_18 = Wspolne.aplikacjaWymiarPionowy + ", " + Wspolne.aplikacjaWymiarPoziomy;
    }

    public static class Komunikaty
    {
        public const string GES_UTL_3 = "Brak informacji o średnicy lub wymiarach.";
        /// <summary>
        /// Format string taking the vertical dimension as {0} and the horizontal one as {1}.
        /// </summary>
        public const string GES_UTL_18 = "Wymiary pionowe ({0}) i poziome ({1}) niespójne ze średnicą.";
    }
}
