/*
 * Declares the value lists for property valuation and transaction records: valuation purpose,
 * premises function, zoning designation, property kind, encumbrance, right, market, transaction
 * type, land use, value kind and selling or buying party. Every member has an explicit integer and
 * an EnumAttribute whose first argument repeats the identifier and whose second holds a short
 * code. In all lists but RCW_PrzeznaczenieWMPZP that code is the member's integer written as a
 * string, so code "4" and (int)member == 4 agree. Only RCW_PrzeznaczenieWMPZP names 0, so in every
 * other list default(T) matches no member.
 */
namespace GMLLib.RCW
{
    /// <summary>
    /// Values run 1, 2, 3 and then 5, with no member at 4. Casting 4 to this type yields an unnamed
    /// value for which Enum.IsDefined is false, and the code strings skip "4" in the same way.
    /// </summary>
    public enum RCW_CelWyceny
    {
        [EnumAttribute("sprzedazNieruchomosci", "1", "sprzedaz Nieruchomosci", "sprzedaz Nieruchomosci")]
        sprzedazNieruchomosci=1,
        [EnumAttribute("oplataZTytuluUzytkowaniaWieczystegoLubTrwalegoZarzadu", "2", "oplata Z Tytulu Uzytkowania Wieczystego Lub Trwalego Zarzadu", "oplata Z Tytulu Uzytkowania Wieczystego Lub Trwalego Zarzadu")]
        oplataZTytuluUzytkowaniaWieczystegoLubTrwalegoZarzadu=2,
        [EnumAttribute("zabezpieczenieWierzytelnosci", "3", "zabezpieczenie Wierzytelnosci", "zabezpieczenie Wierzytelnosci")]
        zabezpieczenieWierzytelnosci=3,
        [EnumAttribute("inny", "5", "inny", "inny")]
        inny=5
    }
    /// <summary>
    /// Values 1 to 5 with codes "1" to "5"; 0, the default, is not a member.
    /// </summary>
    public enum RCW_FunkcjaLokalu
    {
        [EnumAttribute("handlowoUslugowa", "1", "handlowo Uslugowa", "handlowo Uslugowa")]
        handlowoUslugowa=1,
        [EnumAttribute("biurowa", "2", "biurowa", "biurowa")]
        biurowa=2,
        [EnumAttribute("produkcyjna", "3", "produkcyjna", "produkcyjna")]
        produkcyjna=3,
        [EnumAttribute("garaz", "4", "garaz", "garaz")]
        garaz=4,
        [EnumAttribute("innaNiemieszkalna", "5", "innaNiemieszkalna", "innaNiemieszkalna")]
        innaNiemieszkalna=5
    }
    /// <summary>
    /// brakDanych is 0 with code "BD", so an unset or default value resolves to it, unlike the
    /// other lists in this namespace. The remaining members run 1 to 22, but their codes are letter
    /// abbreviations unrelated to the integers. Mapping between a code and a member therefore has
    /// to read the attribute; formatting the integer will not give the code.
    /// </summary>
    public enum RCW_PrzeznaczenieWMPZP
    {
        [EnumAttribute("brakDanych", "BD", "brak Danych", "brak Danych")]
        brakDanych=0,
        [EnumAttribute("budownictwoMieszkanioweJednorodzinne", "MN", "budownictwo Mieszkaniowe Jednorodzinne", "budownictwo Mieszkaniowe Jednorodzinne")]
        budownictwoMieszkanioweJednorodzinne=1,
        [EnumAttribute("budownictwoMieszkanioweWielorodzinne", "MW", "budownictwo Mieszkaniowe Wielorodzinne", "budownictwo Mieszkaniowe Wielorodzinne")]
        budownictwoMieszkanioweWielorodzinne=2,
        [EnumAttribute("terenZabudowyUslugowej", "U", "teren Zabudowy Uslugowej", "teren Zabudowy Uslugowej")]
        terenZabudowyUslugowej=3,
        [EnumAttribute("terenSportuIRekreacji", "US", "teren Sportu I Rekreacji", "teren Sportu I Rekreacji")]
        terenSportuIRekreacji=4,
        [EnumAttribute("terenRozmieszczeniaDuzychObiektowHandlowych", "UC", "teren Rozmieszczenia Duzych Obiektow Handlowych", "teren Rozmieszczenia Duzych Obiektow Handlowych")]
        terenRozmieszczeniaDuzychObiektowHandlowych=5,
        [EnumAttribute("terenRolniczy", "R", "teren Rolniczy", "teren Rolniczy")]
        terenRolniczy=6,
        [EnumAttribute("terenObslugiProdukcjiWGospodarstwachRolnychHodowlanychOgrodniczychLesnych", "RU", "teren Obslugi Produkcji W Gospodarstwach Rolnych Hodowlanych Ogrodniczych Lesnych", "teren Obslugi Produkcji W Gospodarstwach Rolnych Hodowlanych Ogrodniczych Lesnych")]
        terenObslugiProdukcjiWGospodarstwachRolnychHodowlanychOgrodniczychLesnych=7,
        [EnumAttribute("terenZabudowyZagrodowejWGospodarstwachRolnychHodowlanychIOgrodniczych", "RM", "teren Zabudowy Zagrodowej W Gospodarstwach Rolnych Hodowlanych I Ogrodniczych", "teren Zabudowy Zagrodowej W Gospodarstwach Rolnych Hodowlanych I Ogrodniczych")]
        terenZabudowyZagrodowejWGospodarstwachRolnychHodowlanychIOgrodniczych=8,
        [EnumAttribute("terenObiektowProdukcyjnychSkladowIMagazynow", "P", "teren Obiektow Produkcyjnych Skladow I Magazynow", "teren Obiektow Produkcyjnych Skladow I Magazynow")]
        terenObiektowProdukcyjnychSkladowIMagazynow=9,
        [EnumAttribute("obszarITerenGorniczy", "PG", "obszar I Teren Gorniczy", "obszar I Teren Gorniczy")]
        obszarITerenGorniczy=10,
        [EnumAttribute("terenZieleniObjetyFormaOchronyPrzyrody", "ZN", "teren Zieleni Objety Forma Ochrony Przyrody", "teren Zieleni Objety Forma Ochrony Przyrody")]
        terenZieleniObjetyFormaOchronyPrzyrody=11,
        [EnumAttribute("las", "ZL", "las", "las")]
        las=12,
        [EnumAttribute("terenZieleniUrzadzonej", "ZP", "teren Zieleni Urzadzonej", "teren Zieleni Urzadzonej")]
        terenZieleniUrzadzonej=13,
        [EnumAttribute("terenOgrodowDzialkowych", "ZD", "teren Ogrodow Dzialkowych", "teren Ogrodow Dzialkowych")]
        terenOgrodowDzialkowych=14,
        [EnumAttribute("cmentarz", "ZC", "cmentarz", "cmentarz")]
        cmentarz=15,
        [EnumAttribute("terenWodPowierzchniowychMorskich", "WM", "teren Wod Powierzchniowych Morskich", "teren Wod Powierzchniowych Morskich")]
        terenWodPowierzchniowychMorskich=16,
        [EnumAttribute("terenWodPowierzchniowychSrodladowych", "WS", "teren Wod Powierzchniowych Srodladowych", "teren Wod Powierzchniowych Srodladowych")]
        terenWodPowierzchniowychSrodladowych=17,
        /// <summary>
        /// KD (18) and KDW (19) share a prefix, so code lookups must compare whole strings, or "KD"
        /// will also match terenDrogWewnetrznych.
        /// </summary>
        [EnumAttribute("terenDrogPublicznych", "KD", "teren Drog Publicznych", "teren Drog Publicznych")]
        terenDrogPublicznych=18,
        [EnumAttribute("terenDrogWewnetrznych", "KDW", "teren Drog Wewnetrznych", "teren Drog Wewnetrznych")]
        terenDrogWewnetrznych=19,
        [EnumAttribute("terenKomunikacjiWodnejSzlakWodny", "KW", "teren Komunikacji Wodnej Szlak Wodny", "teren Komunikacji Wodnej Szlak Wodny")]
        terenKomunikacjiWodnejSzlakWodny=20,
        /// <summary>
        /// TIT and INN are three-letter codes, so codes in this list range from one letter (U, R,
        /// P) to three.
        /// </summary>
        [EnumAttribute("terenInfrastrukturyTechnicznej", "TIT", "teren Infrastruktury Technicznej", "teren Infrastruktury Technicznej")]
        terenInfrastrukturyTechnicznej=21,
        [EnumAttribute("innyNiewymieniony", "INN", "inny Niewymieniony", "inny Niewymieniony")]
        innyNiewymieniony=22
    }
    /// <summary>
    /// Values 1 to 11 with matching codes; from 10 on the code has two digits.
    /// </summary>
    public enum RCW_RodzajNieruchomosci
    {
        [EnumAttribute("niezabudowanaNieruchomoscJednouzytkowaRolna", "1", "niezabudowana Nieruchomosc Jednouzytkowa Rolna", "niezabudowana Nieruchomosc Jednouzytkowa Rolna")]
        niezabudowanaNieruchomoscJednouzytkowaRolna=1,
        [EnumAttribute("niezabudowanaNieruchomoscRolnaWielouzytkowa", "2", "niezabudowana Nieruchomosc Rolna Wielouzytkowa", "niezabudowana Nieruchomosc Rolna Wielouzytkowa")]
        niezabudowanaNieruchomoscRolnaWielouzytkowa=2,
        [EnumAttribute("niezabudowanaNieruchomoscLesna", "3", "niezabudowana Nieruchomosc Lesna", "niezabudowana Nieruchomosc Lesna")]
        niezabudowanaNieruchomoscLesna=3,
        [EnumAttribute("zabudowanaNieruchomoscRolna", "4", "zabudowana Nieruchomosc Rolna", "zabudowana Nieruchomosc Rolna")]
        zabudowanaNieruchomoscRolna=4,
        [EnumAttribute("niezabudowanaNieruchomoscPrzeznaczonaPodZabudoweInnaNizZagrodowa", "5", "niezabudowana Nieruchomosc Przeznaczona Pod Zabudowe Inna Niz Zagrodowa", "niezabudowana Nieruchomosc Przeznaczona Pod Zabudowe Inna Niz Zagrodowa")]
        niezabudowanaNieruchomoscPrzeznaczonaPodZabudoweInnaNizZagrodowa=5,
        [EnumAttribute("nieruchomoscZabudowanaBudynkiemLubBudynkamiMieszkalnymi", "6", "nieruchomosc Zabudowana Budynkiem Lub Budynkami Mieszkalnymi", "nieruchomosc Zabudowana Budynkiem Lub Budynkami Mieszkalnymi")]
        nieruchomoscZabudowanaBudynkiemLubBudynkamiMieszkalnymi=6,
        [EnumAttribute("nieruchomoscZabudowanaBudynkamiPelniacymiInneFunkcje", "7", "nieruchomosc Zabudowana Budynkami Pelniacymi Inne Funkcje", "nieruchomosc Zabudowana Budynkami Pelniacymi Inne Funkcje")]
        nieruchomoscZabudowanaBudynkamiPelniacymiInneFunkcje=7,
        [EnumAttribute("nieruchomoscBudynkowa", "8", "nieruchomosc Budynkowa", "nieruchomosc Budynkowa")]
        nieruchomoscBudynkowa=8,
        [EnumAttribute("nieruchomoscLokalowa", "9", "nieruchomosc Lokalowa", "nieruchomosc Lokalowa")]
        nieruchomoscLokalowa=9,
        /// <summary>
        /// zabudowanaNieruchomoscLesna is 10 with code "10", so a reader that takes only the first
        /// character of the code would read "1" and land on
        /// niezabudowanaNieruchomoscJednouzytkowaRolna.
        /// </summary>
        [EnumAttribute("zabudowanaNieruchomoscLesna", "10", "zabudowana Nieruchomosc Lesna", "zabudowana Nieruchomosc Lesna")]
        zabudowanaNieruchomoscLesna=10,
        [EnumAttribute("innaNieruchomosc", "11", "inna Nieruchomosc", "inna Nieruchomosc")]
        innaNieruchomosc=11
    }
    /// <summary>
    /// Values 1 to 8 with matching codes. brakObciazenia (8) is an explicit "no encumbrance" choice
    /// and stays distinct from the unset value 0.
    /// </summary>
    public enum RCW_RodzajObciazenia
    {
        [EnumAttribute("dozywocie", "1", "dozywocie", "dozywocie")]
        dozywocie =1,
        [EnumAttribute("hipoteka", "2", "hipoteka", "hipoteka")]
        hipoteka =2,
        [EnumAttribute("zastaw", "3", "zastaw", "zastaw")]
        zastaw =3,
        [EnumAttribute("sluzebnoscOsobista", "4", "sluzebnosc Osobista", "sluzebnosc Osobista")]
        sluzebnoscOsobista =4,
        [EnumAttribute("sluzebnoscGruntowa", "5", "sluzebnosc Gruntowa", "sluzebnosc Gruntowa")]
        sluzebnoscGruntowa =5,
        [EnumAttribute("sluzebnoscPrzesylu", "6", "sluzebnosc Przesylu", "sluzebnosc Przesylu")]
        sluzebnoscPrzesylu =6,
        [EnumAttribute("inne", "7", "inne", "inne")]
        inne =7,
        [EnumAttribute("brakObciazenia", "8", "brak Obciazeni", "brak Obciazeni")]
        brakObciazenia =8
    }
    /// <summary>
    /// Values 1 to 4 with codes "1" to "4"; default 0 is unnamed.
    /// </summary>
    public enum RCW_RodzajPrawa
    {
        [EnumAttribute("wlasnoscNieruchomosciGruntowej", "1", "wlasnosc Nieruchomosci Gruntowej", "wlasnosc Nieruchomosci Gruntowej")]
        wlasnoscNieruchomosciGruntowej=1,
        [EnumAttribute("uzytkowanieWieczyste", "2", "uzytkowanie Wieczyste", "uzytkowanie Wieczyste")]
        uzytkowanieWieczyste =2,
        [EnumAttribute("wlasnoscLokaluWrazZPrawemZwiazanym", "3", "wlasnosc Lokalu Wraz Z Prawem Zwiazanym", "wlasnosc Lokalu Wraz Z Prawem Zwiazanym")]
        wlasnoscLokaluWrazZPrawemZwiazanym =3,
        [EnumAttribute("wlasnoscBudynkuWrazZPrawemZwiazanym", "4", "wlasnosc Budynku Wraz Z Prawem Zwiazanym", "wlasnosc Budynku Wraz Z Prawem Zwiazanym")]
        wlasnoscBudynkuWrazZPrawemZwiazanym =4
    }
    /// <summary>
    /// Two members, 1 and 2, with codes "1" and "2"; any other integer cast to this type is
    /// unnamed.
    /// </summary>
    public enum RCW_RodzajRynku
    {
        [EnumAttribute("rynekPierwotny", "1", "pierwotny rynek nieruchomoscij", "pierwotny rynek nieruchomoscij")]
        rynekPierwotny=1,
        [EnumAttribute("rynekWtorny", "2", "wtorny rynek nieruchomoscij", "wtorny rynek nieruchomoscij")]
        rynekWtorny=2
    }
    /// <summary>
    /// Values 1 to 6 with matching codes. wolnyRynek is 1, not 0, so it is never picked up as a
    /// default.
    /// </summary>
    public enum RCW_RodzajTransakcji
    {
        [EnumAttribute("wolnyRynek", "1", "wolny Rynek", "wolny Rynek")]
        wolnyRynek =1,
        [EnumAttribute("sprzedazBezprzetargowa", "2", "sprzedaz Bezprzetargowa", "sprzedaz Bezprzetargowa")]
        sprzedazBezprzetargowa =2,
        [EnumAttribute("sprzedazPrzetargowa", "3", "sprzedaz Przetargowa", "sprzedaz Przetargowa")]
        sprzedazPrzetargowa =3,
        [EnumAttribute("sprzedazWPostepowaniuEgzekucyjnym", "4", "sprzedaz W Postepowaniu Egzekucyjnym", "sprzedaz W Postepowaniu Egzekucyjnym")]
        sprzedazWPostepowaniuEgzekucyjnym =4,
        [EnumAttribute("sprzedazNaCelPubliczny", "5", "sprzedaz Na Cel Publiczny", "sprzedaz Na Cel Publiczny")]
        sprzedazNaCelPubliczny =5,
        [EnumAttribute("sprzedazZBonifikata", "6", "sprzedaz Z Bonifikata", "sprzedaz Z Bonifikata")]
        sprzedazZBonifikata =6
    }
    /// <summary>
    /// Values 1 to 7 with codes "1" to "7".
    /// </summary>
    public enum RCW_RodzajUzytkuGruntowego
    {
        [EnumAttribute("gruntOrny", "1", "grunt Orny", "grunt Orny")]
        gruntOrny=1,
        [EnumAttribute("sad", "2", "sad", "sad")]
        sad=2,
        [EnumAttribute("lakaTrwala", "3", "laka Trwala", "laka Trwala")]
        lakaTrwala=3,
        [EnumAttribute("pastwiskoTrwale", "4", "pastwisko Trwale", "pastwisko Trwale")]
        pastwiskoTrwale=4,
        [EnumAttribute("gruntRolnyZabudowany", "5", "grunt Rolny Zabudowany", "grunt Rolny Zabudowany")]
        gruntRolnyZabudowany=5,
        [EnumAttribute("gruntPodStawem", "6", "grunt Pod Stawem", "grunt Pod Stawem")]
        gruntPodStawem=6,
        [EnumAttribute("row", "7", "row", "row")]
        row=7
    }
    /// <summary>
    /// Values 1 to 3 with matching codes; inna (3) is the catch-all member.
    /// </summary>
    public enum RCW_RodzajWartosci
    {
        [EnumAttribute("rynkowa", "1", "rynkowa", "rynkowa")]
        rynkowa=1,
        [EnumAttribute("odtworzeniowa", "2", "odtworzeniowa", "odtworzeniowa")]
        odtworzeniowa=2,
        [EnumAttribute("inna", "3", "inna", "inna")]
        inna=3
    }

    /// <summary>
    /// Values 1 to 4 with codes "1" to "4". The same list serves both the selling and the buying
    /// side, as its name shows.
    /// </summary>
    public enum RCW_StronaSprzedajacaKupujaca
    {
        [EnumAttribute("skarbPanstwa", "1", "skarb Panstwa", "skarb Panstwa")]
        skarbPanstwa=1,
        [EnumAttribute("jednostkaSamorzaduTerytorialnego", "2", "jednostka Samorzadu Terytorialnego", "jednostka Samorzadu Terytorialnego")]
        jednostkaSamorzaduTerytorialnego=2,
        [EnumAttribute("osobaFizyczna", "3", "osoba Fizyczna", "osoba Fizyczna")]
        osobaFizyczna=3,
        [EnumAttribute("osobaPrawna", "4", "osoba Prawna", "osoba Prawna")]
        osobaPrawna=4
    }
}
