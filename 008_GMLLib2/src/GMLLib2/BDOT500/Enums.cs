/*
 * Defines the code lists for four namespaces (BDOT500, EGiB, GESUT and GML) as plain enums. Each
 * member pairs a name with an integer and, through an App.Geometry.EnumDescription attribute, with
 * a Polish label text. The types hold no logic and share no state, so nothing here depends on the
 * order of calls. Some enums give their members explicit integers, some with gaps. The rest number
 * their members by declaration order starting at 0, so inserting, removing or moving a member in
 * those renumbers every member after it.
 */
namespace GMLLib2.BDOT500
{
    
    /// <summary>
    ///Rodzaj wykorzystania budynku zgodny z klasyfikacją środków trwałych
    ///</summary>
    public enum OT_RodzajWgKST
    {
        /// <summary>
        /// No member sets a value, so Residential is 0, IndustrialOrServiceUse 1, and so on down to
        /// NonResidentialBuilding at 9. Since 0 is Residential, a field of this type that is never
        /// assigned reads as Residential rather than as an empty choice.
        /// </summary>
        [App.Geometry.EnumDescription("mieszkalny")]
        Residential, // mieszkalny,
        [App.Geometry.EnumDescription("produkcyjny, usługowy i gospodarczy")]
        IndustrialOrServiceUse, // produkcyjny, usługowy i gospodarczy,
        [App.Geometry.EnumDescription("transportu i łączności")]
        TransportAndCommunication, // transportu i łączności,
        [App.Geometry.EnumDescription("oświaty, nauki i kultury oraz sportu")]
        EducationCultureSport, // oświaty, nauki i kultury oraz sportu,
        [App.Geometry.EnumDescription("szpital i inne budynki opieki zdrowotnej")]
        HealthcareBuilding, // szpital i inne budynki opieki zdrowotnej,
        [App.Geometry.EnumDescription("biurowy")]
        Office, // biurowy,
        [App.Geometry.EnumDescription("handlowo-usługowy")]
        CommercialService, // handlowo usługowy,
        [App.Geometry.EnumDescription("przemysłowy")]
        Industrial, // przemysłowy,
        [App.Geometry.EnumDescription("zbiornik, silos i budynek magazynowy")]
        StorageBuilding, // zbiornik, silos i budynek magazynowy,
        /// <summary>
        /// EGB_RodzajWgKST in the EGiB namespace repeats these ten names, labels and positions, so
        /// both types give the same integers 0 to 9. They are still distinct types, and moving a
        /// value from one to the other needs an explicit cast.
        /// </summary>
        [App.Geometry.EnumDescription("budynek niemieszkalny")]
        NonResidentialBuilding, // budynek niemieszkalny
    }

    /// <summary>
        ///Rodzaj obiektu wodnego
        ///</summary>
    public enum OT_RodzajWody
    {
        /// <summary>
        /// Eleven members are numbered by position, from FlowingWater at 0 to OtherWaterObject at
        /// 10. Water bodies and structures such as Weir (4), Lock (5) and Dam (7) share this one
        /// type, so one field of it holds either kind.
        /// </summary>
        [App.Geometry.EnumDescription("woda płynąca")]
        FlowingWater, // woda płynąca,
        [App.Geometry.EnumDescription("woda stojąca")]
        StandingWater, // woda stojąca,
        [App.Geometry.EnumDescription("wał przeciwpowodziowy")]
        FloodEmbankment, // wał przeciw powodziowy,
        [App.Geometry.EnumDescription("rów melioracyjny")]
        DrainageDitch, // rów melioracyjny,
        [App.Geometry.EnumDescription("jaz")]
        Weir, // jaz,
        [App.Geometry.EnumDescription("śluza")]
        Lock, // śluza,
        [App.Geometry.EnumDescription("grobla")]
        Dyke, // grobla,
        [App.Geometry.EnumDescription("zapora")]
        Dam, // zapora,
        [App.Geometry.EnumDescription("ostroga")]
        Groyne, // ostroga,
        /// <summary>
        /// The label for Pier, value 9, contains a comma, yet it belongs to one member. A comma
        /// inside a description text is not a separator between members anywhere in these lists.
        /// </summary>
        [App.Geometry.EnumDescription("pomost, molo")]
        Pier, // pomost, molo,
        [App.Geometry.EnumDescription("inny obiekt")]
        OtherWaterObject, // inny obiekt
    }

    /// <summary>
        ///Rodzaj uzupełniającego zagospodarowania terenu
        ///</summary>
    public enum OT_RodzajZagospod
    {
        /// <summary>
        /// Seven members run from ForestedLand at 0 to OtherLandUse at 6. A field left at its
        /// default value therefore reads as ForestedLand.
        /// </summary>
        [App.Geometry.EnumDescription("teren zalesiony")]
        ForestedLand, // teren zalesiony,
        [App.Geometry.EnumDescription("zadrzewienie, zakrzewienie")]
        ShrubLand, // zadrzewienie, zakrzewienie,
        [App.Geometry.EnumDescription("cmentarz")]
        Cemetery, // cmentarz,
        [App.Geometry.EnumDescription("trawnik")]
        Lawn, // trawnik,
        /// <summary>
        /// DeciduousTree (4) and ConiferTree (5) sit between the area members Lawn (3) and
        /// OtherLandUse (6). Appending a member after OtherLandUse keeps all existing numbers, but
        /// inserting one here shifts both trees and OtherLandUse.
        /// </summary>
        [App.Geometry.EnumDescription("drzewo liściaste")]
        DeciduousTree, // drzewo liściaste,
        [App.Geometry.EnumDescription("drzewo iglaste")]
        ConiferTree, // drzewo iglaste,
        [App.Geometry.EnumDescription("inne zagospodarowanie")]
        OtherLandUse, // inne zagospodarowanie
    }

    /// <summary>
        ///Status budynku
        ///</summary>
    public enum OT_StatusBudynku
    {
        /// <summary>
        /// Only two members exist: Existing is 0 and UnderConstruction is 1. The default value of
        /// the type is therefore Existing.
        /// </summary>
        [App.Geometry.EnumDescription("istniejący")]
        Existing, // istniejący,
        [App.Geometry.EnumDescription("w budowie")]
        UnderConstruction, // w budowie
    }

    /// <summary>
        ///Sposób pomiaru w przypadku obiektów głównych
        ///</summary>
    public enum OT_Zrodlo
    {
        /// <summary>
        /// Six members run from DirectMeasurement at 0 to Undetermined at 5. GESUT's GES_Zrodlo
        /// uses several of the same labels at different positions, so the two types cannot be
        /// matched by integer. For example, Vectorization is 1 here and 2 there.
        /// </summary>
        [App.Geometry.EnumDescription("pomiar bezpośredni")]
        DirectMeasurement, // pomiar bezpośredni,
        [App.Geometry.EnumDescription("wektoryzacja")]
        Vectorization, // wektoryzacja,
        [App.Geometry.EnumDescription("pomiar fotogrametryczny")]
        PhotogrammetricMeasurement, // pomiar fotogrametryczny,
        [App.Geometry.EnumDescription("pomiar bezpośredni do szczegółu terenowego")]
        DirectMeasurementToTerrainDetail, // pomiar bezpośredni do szczegółu terenowego,
        [App.Geometry.EnumDescription("inne")]
        Other, // inne,
        [App.Geometry.EnumDescription("nieokreślone")]
        Undetermined, // nieokreślone
    }
}
namespace GMLLib2.EGiB
{

    /// <summary>
    /// Grupy rejestrowe
    /// </summary>
    public enum EGB_GrupaRej
    {
        /// <summary>
        /// Values are explicit and run from 1 to 16 without gaps. 0 belongs to no member, so a
        /// default-initialized field, or a cast from 0, holds an unnamed value for which
        /// Enum.IsDefined returns false.
        /// </summary>
        [App.Geometry.EnumDescription("Skarb Państwa")]
        skarbPanstwa = 1,
        [App.Geometry.EnumDescription("Skarb Państwa z użytkownikami wieczystymi")]
        skarbPanstwaZUW = 2,
        [App.Geometry.EnumDescription("państwowa osoba prawna")]
        panstwowaOsobaPrawna = 3,
        /// <summary>
        /// This identifier and the one after it contain the non-ASCII letter ę, which C# accepts in
        /// names. A search for an all-ASCII spelling of these members will not find them.
        /// </summary>
        [App.Geometry.EnumDescription("gminy i związki międzygminne")]
        gminyIZwiazkiMiędzygminne = 4,
        [App.Geometry.EnumDescription("gminy i związki międzygminne z użytkownikami wieczystymi")]
        gminyIZwiazkiMiędzygminneZUW = 5,
        /// <summary>
        /// JSTOsobaPrawna starts with capitals while its neighbours start lowercase. C# names are
        /// case-sensitive, so references must use this exact casing.
        /// </summary>
        [App.Geometry.EnumDescription("jednoosobowe spółki jednostek samorządu terytorialnego, osoba prawna")]
        JSTOsobaPrawna = 6,
        [App.Geometry.EnumDescription("osoby fizyczne")]
        osobyFizyczne = 7,
        [App.Geometry.EnumDescription("spółdzielnie")]
        spoldzielnie = 8,
        [App.Geometry.EnumDescription("kościoły i związki wyznaniowe")]
        kosciolyIZwiazkiWyznaniowe = 9,
        [App.Geometry.EnumDescription("wspólnoty gruntowe")]
        wspolnotaGruntowa = 10,
        /// <summary>
        /// Both powiat members spell their names with the letter ą. As with the gmina members
        /// above, only that exact spelling refers to them.
        /// </summary>
        [App.Geometry.EnumDescription("powiaty i związki powiatów")]
        powiatyIZwiązkiPowiatow = 11,
        [App.Geometry.EnumDescription("powiaty i związki powiatów z użytkownikami wieczystymi")]
        powiatyIZwiązkiPowiatowZUW = 12,
        [App.Geometry.EnumDescription("województwa")]
        wojewodztwa = 13,
        [App.Geometry.EnumDescription("województwa z użytkownikami wieczystymi")]
        wojewodztwaZUW = 14,
        [App.Geometry.EnumDescription("spółki prawa handlowego")]
        spolkiPrawaHandlowego = 15,
        [App.Geometry.EnumDescription("inne podmioty ewidencyjne")]
        innePodmioty = 16
    }

    /// <summary>
    /// Kod stabilizacji
    /// </summary>
    public enum EGB_KodStabilizacji
    {
        /// <summary>
        /// Values run explicitly from 1 to 6, and brakInformacji is 1, not 0. A field that was
        /// never set is therefore distinct from any listed code, including the one for missing
        /// information.
        /// </summary>
        [App.Geometry.EnumDescription("brak informacji")]
        brakInformacji = 1,
        [App.Geometry.EnumDescription("niestabilizowany")]
        niestabilizowany = 2,
        [App.Geometry.EnumDescription("znak naziemny")]
        znakNaziemny = 3,
        [App.Geometry.EnumDescription("znak naziemny i podziemny")]
        znakNaziemnyIPodziemny = 4,
        [App.Geometry.EnumDescription("znak podziemny")]
        znakPodziemny = 5,
        [App.Geometry.EnumDescription("szczegół terenowy")]
        szczegolTerenowy = 6
    }

    /// <summary>
    /// Oznaczenie użytków (OFU)
    /// </summary>
    public enum EGB_OFU
    {
        /// <summary>
        /// Twenty-five members are numbered by position, from ArableLand at 0 to MixedArea at 24.
        /// The labels, not the member names, carry the Polish wording for each land use.
        /// </summary>
        [App.Geometry.EnumDescription("grunt orny")]
        ArableLand,
        [App.Geometry.EnumDescription("sad")]
        Orchard,
        /// <summary>
        /// The member named Ł has the value 2. EGB_OZU has a member of the same name and label at
        /// value 1, so the same name does not mean the same integer across the two types.
        /// </summary>
        [App.Geometry.EnumDescription("łąka trwała")]
        Ł,
        [App.Geometry.EnumDescription("pastwisko trwałe")]
        PermanentPasture,
        [App.Geometry.EnumDescription("grunt rolny zabudowany")]
        BuiltUpAgriculturalLand,
        [App.Geometry.EnumDescription("grunt pod stawem")]
        LandUnderPond,
        [App.Geometry.EnumDescription("grunt pod rowem")]
        LandUnderDitch,
        /// <summary>
        /// AgriculturalWoodedLand, value 7, carries the label that EGB_OZU gives to its own member
        /// named WoodedLand. A lookup by name and a lookup by label therefore pair different
        /// members across the two types.
        /// </summary>
        [App.Geometry.EnumDescription("grunt rolny zadrzewiony i zakrzewiony")]
        AgriculturalWoodedLand,
        [App.Geometry.EnumDescription("las")]
        Forest,
        /// <summary>
        /// WoodedLand here, value 9, has the shorter label without the word rolny. It is not the
        /// label of EGB_OZU.WoodedLand, which is why matching these two types by member name
        /// changes the text.
        /// </summary>
        [App.Geometry.EnumDescription("grunt zadrzewiony i zakrzewiony")]
        WoodedLand,
        [App.Geometry.EnumDescription("teren mieszkaniowy")]
        ResidentialArea,
        [App.Geometry.EnumDescription("teren przemysłowy")]
        IndustrialArea,
        [App.Geometry.EnumDescription("inny teren zabudowany")]
        OtherBuiltUpArea,
        [App.Geometry.EnumDescription("zurbanizowany teren niezabudowany lub w trakcie budowy")]
        UrbanUndevelopedArea,
        [App.Geometry.EnumDescription("teren rekreacyjno-wypoczynkowy")]
        RecreationArea,
        [App.Geometry.EnumDescription("użytek kopalny")]
        MiningLand,
        [App.Geometry.EnumDescription("droga")]
        Road,
        [App.Geometry.EnumDescription("teren kolejowy")]
        RailwayArea,
        [App.Geometry.EnumDescription("inny teren komunikacyjny")]
        OtherTransportArea,
        [App.Geometry.EnumDescription("grunt przeznaczony pod budowę drogi lub linii kolejowej")]
        LandReservedForRoadOrRailway,
        [App.Geometry.EnumDescription("nieużytek")]
        Wasteland,
        [App.Geometry.EnumDescription("grunt pod wodami powierzchniowymi płynącymi")]
        LandUnderFlowingWater,
        [App.Geometry.EnumDescription("grunt pod wodami powierzchniowymi stojącymi")]
        LandUnderStandingWater,
        [App.Geometry.EnumDescription("grunt pod morskimi wodami wewnętrznymi")]
        LandUnderInternalSeaWaters,
        [App.Geometry.EnumDescription("teren różny")]
        MixedArea
    }

    /// <summary>
    /// Oznaczenie klas ziemi odróżnionych w ewidencji według jej bonitacji (OZK)
    /// </summary>
    public enum EGB_OZK
    {
        /// <summary>
        /// Eleven members run from ClassI at 0 to ClassVIz at 10, in the sequence of their labels.
        /// Comparing underlying integers therefore orders classes as listed, for example ClassIII
        /// (2) before ClassIIIa (3) before ClassIV (5). The type does not record that IIIa and IIIb
        /// are subdivisions of III.
        /// </summary>
        [App.Geometry.EnumDescription("I")]
        ClassI,
        [App.Geometry.EnumDescription("II")]
        ClassII,
        [App.Geometry.EnumDescription("III")]
        ClassIII,
        [App.Geometry.EnumDescription("IIIa")]
        ClassIIIa,
        [App.Geometry.EnumDescription("IIIb")]
        ClassIIIb,
        [App.Geometry.EnumDescription("IV")]
        ClassIV,
        [App.Geometry.EnumDescription("IVa")]
        ClassIVa,
        [App.Geometry.EnumDescription("IVb")]
        ClassIVb,
        [App.Geometry.EnumDescription("V")]
        ClassV,
        [App.Geometry.EnumDescription("VI")]
        ClassVI,
        [App.Geometry.EnumDescription("VIz")]
        ClassVIz
    }

    /// <summary>
    /// Oznaczenie użytków gruntowych, stanowiących podstawę do określenia klas gruntów odróżnionych w ewidencji gruntów i budynków (OZU)
    /// </summary>
    public enum EGB_OZU
    {
        /// <summary>
        /// The six members reuse names from EGB_OFU at different positions. For example, Forest is
        /// 3 here but 8 in EGB_OFU. An integer cast from EGB_OFU.Forest gives an unnamed value
        /// here, and EGB_OFU.Ł (2) would land on PermanentPasture.
        /// </summary>
        [App.Geometry.EnumDescription("grunt orny")]
        ArableLand,
        [App.Geometry.EnumDescription("łąka trwała")]
        Ł,
        [App.Geometry.EnumDescription("pastwisko trwałe")]
        PermanentPasture,
        [App.Geometry.EnumDescription("las")]
        Forest,
        /// <summary>
        /// The label of WoodedLand here matches EGB_OFU.AgriculturalWoodedLand, not
        /// EGB_OFU.WoodedLand. A conversion between the two types gives different results depending
        /// on whether it goes by name or by label.
        /// </summary>
        [App.Geometry.EnumDescription("grunt rolny zadrzewiony i zakrzewiony")]
        WoodedLand,
        [App.Geometry.EnumDescription("nieużytek")]
        Wasteland
    }

    /// <summary>
    /// Płeć
    /// </summary>
    public enum EGB_Plec
    {
        
        /// <summary>
        /// Explicit values 1 and 2 leave 0 unnamed. A field of this type that was never set reads
        /// as neither member.
        /// </summary>
        [App.Geometry.EnumDescription("męska")]
        meska = 1,
        [App.Geometry.EnumDescription("żeńska")]
        zenska = 2
    }

    /// <summary>
    /// Rodzaj bloku budynku
    /// </summary>
    public enum EGB_RodzajBloku
    {
        /// <summary>
        /// Six members run from AboveGroundFloors at 0 to Other at 5. The catch-all member is last,
        /// so new kinds added before it would change its number.
        /// </summary>
        [App.Geometry.EnumDescription("kondygnacje nadziemne")]
        AboveGroundFloors,
        [App.Geometry.EnumDescription("kondygnacje podziemne")]
        UndergroundFloors,
        [App.Geometry.EnumDescription("łącznik")]
        Connector,
        [App.Geometry.EnumDescription("nawis")]
        Overhang,
        [App.Geometry.EnumDescription("przejazd przez budynek")]
        DriveThroughPassage,
        [App.Geometry.EnumDescription("inny")]
        Other
    }

    /// <summary>
    /// Rodzaj dokumentu
    /// </summary>
    public enum EGB_RodzajDokumentu
    {
        /// <summary>
        /// Values are explicit from 1 to 24, but 18 is skipped, with pelnomocnictwo at 17 and
        /// innyDokument at 19. A stored 18 casts to an unnamed value, just as 0 does.
        /// </summary>
        [App.Geometry.EnumDescription("umowa, akt notarialny")]
        umowaAktNotarialny = 1,
        [App.Geometry.EnumDescription("akt własności ziemi")]
        aktWlasnosciZiemi = 2,
        [App.Geometry.EnumDescription("decyzja administracyjna inna niż AWZ")]
        decyzjaAdminInnaNizAWZ = 3,
        [App.Geometry.EnumDescription("orzeczenie sądu, postanowienie, wyrok")]
        orzeczenieSaduPostanowienieWyrok = 4,
        [App.Geometry.EnumDescription("wyciąg, odpis z księgi wieczystej")]
        wyciagOdpisZKsiegiWieczystej = 5,
        [App.Geometry.EnumDescription("wyciąg, odpis z księgi hipotecznej")]
        wyciagOdpisZKsiegiHipotecznej = 6,
        [App.Geometry.EnumDescription("odpis aktualnej księgi weiczystej lub zbioru dokumentu")]
        odpisAktKWLubZbioruDokumentu = 7,
        [App.Geometry.EnumDescription("zawiadomienie z wydziału ksiąg wieczystych")]
        zawiadomienieZWydzialuKW = 8,
        [App.Geometry.EnumDescription("wniosek w sprawie zmiany")]
        wniosekWSprawieZmiany = 9,
        [App.Geometry.EnumDescription("wyciąg z dokumentacji budowy budynku")]
        wyciagZDokumentacjiBudowyBudynku = 10,
        [App.Geometry.EnumDescription("protokół")]
        protokol = 11,
        [App.Geometry.EnumDescription("ustawa")]
        ustawa = 12,
        [App.Geometry.EnumDescription("rozporządzenie")]
        rozporzadzenie = 13,
        [App.Geometry.EnumDescription("uchwała")]
        uchwala = 14,
        [App.Geometry.EnumDescription("zarządzenie")]
        zarzadzenie = 15,
        [App.Geometry.EnumDescription("odpis, wyciąg z innego rejestru publicznego")]
        odpisWyciagZInnegoRejestruPublicznego = 16,
        [App.Geometry.EnumDescription("pełnomocnictwo")]
        pelnomocnictwo = 17,
        [App.Geometry.EnumDescription("inny dokument")]
        innyDokument = 19,
        /// <summary>
        /// The numbers after the gap run on without breaks: dokArchitektoniczoBud is 20 and
        /// zgloszenieZmianySposobuUzytkowania is 24. Adding a kind at the end would take 25.
        /// </summary>
        [App.Geometry.EnumDescription("dokumentacja architektoniczno-budowlana")]
        dokArchitektoniczoBud = 20,
        [App.Geometry.EnumDescription("dokument planistyczny")]
        dokPlanistyczny = 21,
        [App.Geometry.EnumDescription("akt poświadczenia dziedziczenia")]
        aktPoswiadczeniaDziedziczenia = 22,
        [App.Geometry.EnumDescription("zawiadomienie z PESEL")]
        zawiadomienieZPESEL = 23,
        [App.Geometry.EnumDescription("zgłoszenie zmiany sposobu użytkowania")]
        zgloszenieZmianySposobuUzytkowania = 24
    }

    /// <summary>
    /// Rodzaj lokalu
    /// </summary>
    public enum EGB_RodzajLokalu
    {
        
        /// <summary>
        /// Explicit 1 and 2 follow the same pattern as the other EGiB lists with set values, so 0
        /// belongs to neither kind.
        /// </summary>
        [App.Geometry.EnumDescription("mieszkalny")] //mieszkalny 
        mieszkalny = 1,
        [App.Geometry.EnumDescription("niemieszkalny")] //niemieszkalny
        niemieszkalny = 2
    }

    /// <summary>
    /// Rodzaj obiektu
    /// </summary>
    public enum EGB_RodzajObiektu
    {
        /// <summary>
        /// Eight members are numbered by position, from Terrace at 0 to DisabledAccessRamp at 7.
        /// Unlike most EGiB enums they have no explicit values, so the default value is Terrace.
        /// </summary>
        [App.Geometry.EnumDescription("taras")]
        Terrace,
        [App.Geometry.EnumDescription("weranda, ganek")]
        Veranda,
        [App.Geometry.EnumDescription("wiatrołap")]
        Vestibule,
        [App.Geometry.EnumDescription("schody")]
        Stairs,
        [App.Geometry.EnumDescription("rampa")]
        Ramp,
        [App.Geometry.EnumDescription("podpora")]
        Support,
        [App.Geometry.EnumDescription("wjazd do podziemia")]
        UndergroundEntrance,
        [App.Geometry.EnumDescription("podjazd dla osób niepełnosprawnych")]
        DisabledAccessRamp
    }
    
    /// <summary>
        ///Rodzaj pomieszczenia w obrębie lokalu
        ///</summary>
    public enum EGB_RodzajPomieszczenia
    {
        
        /// <summary>
        /// Values are explicit from 1 for piwnica to 6 for inne, so the catch-all keeps 6 even if
        /// members are reordered in the source.
        /// </summary>
        [App.Geometry.EnumDescription("piwnica")] //piwnica
        piwnica = 1,
        [App.Geometry.EnumDescription("garaż")] //garaż
        garaz = 2,
        [App.Geometry.EnumDescription("miejsce postojowe w garażu")] //miejsce postojowe w garażu
        miejscePostojoweWGarazu = 3,
        [App.Geometry.EnumDescription("strych")] //strych
        strych = 4,
        [App.Geometry.EnumDescription("komórka")] //komórka
        komorka = 5,
        [App.Geometry.EnumDescription("inne")] //inne
        inne = 6
    }

    /// <summary>
    /// Rodzaj prawa
    /// </summary>
    public enum EGB_RodzajPrawa
    {
        /// <summary>
        /// Only two kinds of right exist, at 1 and 2. Other kinds of holding are in
        /// EGB_RodzajWladania, a separate type whose numbers also start at 1.
        /// </summary>
        [App.Geometry.EnumDescription("własność")]
        wlasnosc = 1,
        [App.Geometry.EnumDescription("władanie samoistne")]
        wladanieSamoistne = 2
    }

    /// <summary>
        ///Rodzaj wykorzystania budynku zgodny z klasyfikacją środków trwałych
        ///</summary>
    public enum EGB_RodzajWgKST
    {
        /// <summary>
        /// The names, labels and order match OT_RodzajWgKST in BDOT500, so the integers 0 to 9 line
        /// up one to one between the two types. Keeping the two lists in the same order preserves
        /// that match.
        /// </summary>
        [App.Geometry.EnumDescription("mieszkalny")]
        Residential, // mieszkalny,
        [App.Geometry.EnumDescription("produkcyjny, usługowy i gospodarczy")]
        IndustrialOrServiceUse, // produkcyjny, usługowy i gospodarczy,
        [App.Geometry.EnumDescription("transportu i łączności")]
        TransportAndCommunication, // transportu i łączności,
        [App.Geometry.EnumDescription("oświaty, nauki i kultury oraz sportu")]
        EducationCultureSport, // oświaty, nauki i kultury oraz sportu,
        [App.Geometry.EnumDescription("szpital i inne budynki opieki zdrowotnej")]
        HealthcareBuilding, // szpital i inne budynki opieki zdrowotnej,
        [App.Geometry.EnumDescription("biurowy")]
        Office, // biurowy,
        [App.Geometry.EnumDescription("handlowo-usługowy")]
        CommercialService, // handlowo usługowy,
        [App.Geometry.EnumDescription("przemysłowy")]
        Industrial, // przemysłowy,
        [App.Geometry.EnumDescription("zbiornik, silos i budynek magazynowy")]
        StorageBuilding, // zbiornik, silos i budynek magazynowy,
        [App.Geometry.EnumDescription("budynek niemieszkalny")]
        NonResidentialBuilding // budynek niemieszkalny
    }

    /// <summary>
    /// Rodzaj władania
    /// </summary>
    public enum EGB_RodzajWladania
    {
        /// <summary>
        /// Nine explicit values run from 1 to 9 without gaps. The long member names, such as the
        /// one at 8, follow their labels word by word in shortened form.
        /// </summary>
        [App.Geometry.EnumDescription("użytkowanie wieczyste")]
        uzytkowanieWieczyste = 1,
        [App.Geometry.EnumDescription("trwały zarząd")]
        trwalyZarzad = 2,
        [App.Geometry.EnumDescription("zarząd")]
        zarzad = 3,
        [App.Geometry.EnumDescription("użytkowanie")]
        uzytkowanie = 4,
        [App.Geometry.EnumDescription("inny rodzaj władania")]
        innyRodzajWladania = 5,
        [App.Geometry.EnumDescription("wykonywanie praw własności Skarbu Państwa i innych praw rzeczowych")]
        wykonywaniePrawaWlasnosciSPIInnychPrawRzeczowych = 6,
        [App.Geometry.EnumDescription("gospodarowanie zasobem nieruchomości Skarbu Państwa lub gminy, powiatu, województwa")]
        gospodarowanieZasobemNieruchomosciSPLubGmPowWoj = 7,
        [App.Geometry.EnumDescription("gospodarowanie gruntem Skarbu Państwa pokrytym wodami powierzchniowymi")]
        gospodarowanieGruntemSPPokrytymWodamiPowierzchniowymi = 8,
        [App.Geometry.EnumDescription("wykonywanie zadań zarządcy dróg publicznych")]
        wykonywanieZadanZarzadcyDrogPub = 9
    }

    /// <summary>
    /// Spełnienie warunków dokładnościowych
    /// </summary>
    public enum EGB_SpelnienieWarunkowDokladnosciowych
    {
        /// <summary>
        /// Explicit 1 for spelnia and 2 for niespelnia leave 0 unnamed, so a default value does not
        /// count as either answer.
        /// </summary>
        [App.Geometry.EnumDescription("spełnia")]
        spelnia = 1,
        [App.Geometry.EnumDescription("nie spełnia")]
        niespelnia = 2
    }

    /// <summary>
    /// Sposóżb pozyskania
    /// </summary>
    public enum EGB_SposobPozyskania
    {
        /// <summary>
        /// Like the previous list, this has two explicit codes, 1 and 2, and no member for 0.
        /// </summary>
        [App.Geometry.EnumDescription("ustalony")]
        ustalony = 1,
        [App.Geometry.EnumDescription("nieustalony")]
        nieustalony = 2
    }

    /// <summary>
    /// Status podmiotu ewidencyjnego
    /// </summary>
    public enum EGB_StatusPodmiotuEwid
    {
        /// <summary>
        /// Values are explicit but not contiguous. They are 1, then 3 to 9, 11 to 17, 23 to 38 and
        /// 40 to 47, so 2, 10, 18 to 22 and 39 are unnamed. A count of members (39) is therefore
        /// not the highest value (47), and a loop over integers from 1 would hit undefined codes.
        /// </summary>
        [App.Geometry.EnumDescription("osoba fizyczna")]
        osobaFizyczna = 1,
        [App.Geometry.EnumDescription("Skarb Państwa")]
        skarbPanstwa = 3,
        [App.Geometry.EnumDescription("gmina lub związek międzygminny")]
        gminaLubZwiazekMiedzygminny = 4,
        [App.Geometry.EnumDescription("sołectwo")]
        solectwo = 5,
        [App.Geometry.EnumDescription("państwowa osoba prawna lub jednoosobowa spółka skarbu państwa")]
        panstwowaOsobaPrawnaLubJednoosobowaSpolkaSkarbuPanstwa = 6,
        [App.Geometry.EnumDescription("Państwowe Gospodarstwo Leśne lub Lasy Państwowe")]
        panstwoweGospodarstwoLesneLasyPanstwowe = 7,
        [App.Geometry.EnumDescription("Krajowy Ośrodek Wsparcia Rolnictwa")]
        krajowyOsrodekWsparciaRolnictwa = 8,
        [App.Geometry.EnumDescription("Agencja Mienia Wojskowego")]
        agencjaMieniaWojskowego = 9,
        /// <summary>
        /// The organizational-unit members take 11 to 14 and the matching legal-person members take
        /// 15 to 17. Gaps elsewhere in the list do not shift these numbers, because each one is set
        /// explicitly.
        /// </summary>
        [App.Geometry.EnumDescription("państwowa jednostka organizacyjna bez osobowości prawnej")]
        panstwowaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 11,
        [App.Geometry.EnumDescription("gminna jednostka organizacyjna bez osobowości prawnej")]
        gminnaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 12,
        [App.Geometry.EnumDescription("powiatowa jednostka organizacyjna bez osobowości prawnej")]
        powiatowaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 13,
        [App.Geometry.EnumDescription("wojewódzka jednostka organizacyjna bez osobowości prawnej")]
        wojewodzkaJednostkaOrganizacyjnaBezOsobowosciPrawnej = 14,
        [App.Geometry.EnumDescription("gminna osoba prawna lub jednoosobowa spółka gminy")]
        gminnaOsobaPrawnaLubJednoosobowaSpolkaGminy = 15,
        [App.Geometry.EnumDescription("powiatowa osoba prawna lub jednoosobowa spółka powiatu")]
        powiatowaOsobaPrawnaLubJednoosobowaSpolkaPowiatu = 16,
        [App.Geometry.EnumDescription("wojewódzka osoba prawna lub jednoosobowa spółka województwa")]
        wojewodzkaOsobaPrawnaLubJednoosobowaSpolkaWojewodztwa = 17,
        /// <summary>
        /// Numbering resumes at 23 after the gap from 18 to 22. Any new member must choose an
        /// explicit value, since an unset one would take the previous value plus one and could
        /// collide with a later member.
        /// </summary>
        [App.Geometry.EnumDescription("spółdzielnia mieszkaniowa")]
        spoldzielniaMieszkaniowa = 23,
        [App.Geometry.EnumDescription("spółdzielnia lub związek spółdzielni")]
        spoldzielniaLubZwiazekSpoldzielni = 24,
        [App.Geometry.EnumDescription("kościoły lub związki wyznaniowe")]
        kosciolyLubZwiazkiWyznaniowe = 25,
        [App.Geometry.EnumDescription("spółka handlowa nie będąca cudzoziemcem")]
        spolkaHandlowaNieBedacaCudzoziemcem = 26,
        [App.Geometry.EnumDescription("spółka handlowa będąca cudzoziemcem")]
        spolkaHandlowaBedacaCudzoziemcem = 27,
        [App.Geometry.EnumDescription("osoba prawna inna niż spółka handlowa będąca cudzoziemcem")]
        osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem = 28,
        [App.Geometry.EnumDescription("partia polityczna")]
        partiaPolityczna = 29,
        [App.Geometry.EnumDescription("stowarzyszenie")]
        stowarzyszenie = 30,
        [App.Geometry.EnumDescription("jednostka organizacyjna nie będąca osobą prawną ze zdolnością prawną")]
        jednOrganizacyjnaNieBedacaOsobaPrawnaZeZdolnosciaPrawna = 31,
        [App.Geometry.EnumDescription("podmioty pozostające we współwłasności łącznej")]
        podmiotyPozostajaceWeWspolwlasnosciLacznej = 32,
        [App.Geometry.EnumDescription("spółka cywilna")]
        spolkaCywilna = 33,
        [App.Geometry.EnumDescription("małżeństwo obywateli polskich")]
        malzenstwoObywateliPolskich = 34,
        [App.Geometry.EnumDescription("małżeństwo obywatela Polski i cudzoziemca")]
        malzenstwoObywatelaPolskiICudzoziemca = 35,
        /// <summary>
        /// wojewodztwo (36) and powiat (37) sit far from gminaLubZwiazekMiedzygminny (4). Numeric
        /// closeness in this list says nothing about related kinds of subject.
        /// </summary>
        [App.Geometry.EnumDescription("województwo")]
        wojewodztwo = 36,
        [App.Geometry.EnumDescription("powiat")]
        powiat = 37,
        [App.Geometry.EnumDescription("spółdzielnia rolnicza")]
        spoldzielniaRolnicza = 38,
        /// <summary>
        /// wlascicielNieustalony takes 40 after the skipped 39. From here the values run without
        /// gaps to inne at 47, the highest value in the type.
        /// </summary>
        [App.Geometry.EnumDescription("właściciel nieustalony")]
        wlascicielNieustalony = 40,
        [App.Geometry.EnumDescription("wspólnota gruntowa")]
        wspolnotaGruntowa = 41,
        [App.Geometry.EnumDescription("minister Gospodarki Morskiej")]
        ministerGospodarkiMorskiej = 42,
        [App.Geometry.EnumDescription("państwowe gospodarstwo wodne Wody Polskie")]
        panstwoweGospodarstwoWodneWodyPolskie = 43,
        [App.Geometry.EnumDescription("Generalna Dyrekcja Dróg Krajowych i Autostrad")]
        generalnaDyrekcjaDrogKrajowychIAutostrad = 44,
        [App.Geometry.EnumDescription("Park Narodowy")]
        parkNarodowy = 45,
        [App.Geometry.EnumDescription("marszałek województwa")]
        marszalekWojewodztwa = 46,
        [App.Geometry.EnumDescription("inne")]
        inne = 47
    }
    
    /// <summary>
    /// Zapis powierzchni działki
    /// </summary>
    public enum EGB_ZapisPowDzialki
    {
        /// <summary>
        /// Explicit 1 and 2 choose between recording an area to the metre and to the are. 0 is
        /// unnamed.
        /// </summary>
        [App.Geometry.EnumDescription("dokładność do metra")]
        doklDoM = 1,
        [App.Geometry.EnumDescription("dokładność do ara")]
        doklDoAra = 2
    }
}


namespace GMLLib2.GESUT
{
    /// <summary>
    /// Stan eksploatacji
    /// </summary>
    public enum GES_Eksploatacja
    {
        /// <summary>
        /// This GESUT list is numbered by position: Active is 0 and Inactive is 1, so the default
        /// value is Active.
        /// </summary>
        [App.Geometry.EnumDescription("czynny")]
        Active, //czynny
        [App.Geometry.EnumDescription("nieczynny")]
        Inactive //nieczynny
    }

    /// <summary>
    /// Funkcja budowli
    /// </summary>
    public enum GES_Funkcja
    {
        /// <summary>
        /// Main is 0 and Connection is 1, so a field that was never assigned reads as Main.
        /// </summary>
        [App.Geometry.EnumDescription("główny")]
        Main, // główny
        [App.Geometry.EnumDescription("przyłącze")]
        Connection //przyłącze
    }

    /// <summary>
    /// Kształt urządzenia
    /// </summary>
    public enum GES_KsztaltUrzadz
    {
        /// <summary>
        /// The description text and the trailing comment both spell "okrągły".
        /// Any exact match by description uses the attribute text.
        /// </summary>
        [App.Geometry.EnumDescription("okrągły")]
        Round, // okrągły,
        /// <summary>
        /// Five members run from Round at 0 to Undetermined at 4. The default value is therefore
        /// Round, not Undetermined.
        /// </summary>
        [App.Geometry.EnumDescription("kwadratowy")]
        Square, // kwadratowy,
        [App.Geometry.EnumDescription("prostokątny")]
        Rectangular, // prostokątny,
        [App.Geometry.EnumDescription("owalny")]
        Oval, // owalny,
        [App.Geometry.EnumDescription("nieokreślony")]
        Undetermined // nieokreślony
    }

    /// <summary>
    /// Przebieg obiektu 
    /// </summary>
    public enum GES_Przebieg
    {
        /// <summary>
        /// Underground is 0, GroundLevel 1 and Aboveground 2. Integer order follows height from
        /// below ground to above it.
        /// </summary>
        [App.Geometry.EnumDescription("podziemny")]
        Underground, // podziemny,
        [App.Geometry.EnumDescription("naziemny")]
        GroundLevel, // naziemny,
        [App.Geometry.EnumDescription("nadziemny")]
        Aboveground // nadziemny
    }

    /// <summary>
    /// Rodzaj urzadzenia towarzyszącego liniowego
    /// </summary>
    public enum GES_RodzUrzadzTowLiniowe
    {
        /// <summary>
        /// Two members: TechnologicalChannel is 0 and ProtectiveCasing is 1.
        /// </summary>
        [App.Geometry.EnumDescription("kanał technologiczny")]
        TechnologicalChannel, // kanał technologiczny,
        [App.Geometry.EnumDescription("obudowa ochronna")]
        ProtectiveCasing // obudowa ochronna
    }

    /// <summary>
    /// Rodzaj towarzyszącego bezliniowego urządzenia
    /// </summary>
    public enum GES_RodzajInneUrzadzTow
    {
        /// <summary>
        /// Six members run from UndergroundChamber at 0 to UndergroundStructure at 5. This covers
        /// accompanying equipment that is not linear, unlike GES_RodzUrzadzTowLiniowe, whose values
        /// also start at 0.
        /// </summary>
        [App.Geometry.EnumDescription("komora podziemna")]
        UndergroundChamber, // komora podziemna,
        [App.Geometry.EnumDescription("właz do komory kanału")]
        ChamberAccessManhole, // właz do komory kanału,
        [App.Geometry.EnumDescription("słup przewodów napowietrznych")]
        OverheadLinePole, // słup przewodów napowietrznych,
        [App.Geometry.EnumDescription("słup trakcyjny")]
        TractionPole, // słup trakcyjny,
        [App.Geometry.EnumDescription("podpora przewodów")]
        LineSupport, // podpora przewodów
        [App.Geometry.EnumDescription("budowla podziemna")]
        UndergroundStructure // budowla podziemna
    }

    /// <summary>
    /// Rodzaj kanalizacji
    /// </summary>
    public enum GES_RodzajKanalizacji
    {
        /// <summary>
        /// Gravity is 0 and Pressure is 1.
        /// </summary>
        [App.Geometry.EnumDescription("grawitacyjna")]
        Gravity, // grawitacyjna,
        [App.Geometry.EnumDescription("tłoczna")]
        Pressure // tłoczna
    }

    /// <summary>
    /// Rodzaj sieci
    /// </summary>
    public enum GES_RodzajSieci
    {
        /// <summary>
        /// Eight members run from WaterNetwork at 0 to UnidentifiedNetwork at 7. Each GES_TypSU*
        /// enum below is a separate type, and its values are not tied to these numbers.
        /// </summary>
        [App.Geometry.EnumDescription("sieć wodociągowa")]
        WaterNetwork, // sieć wodociągowa,
        [App.Geometry.EnumDescription("sieć kanalizacyjna")]
        SewerNetwork, // sieć kanalizacyjna,
        [App.Geometry.EnumDescription("sieć elektroenergetyczna")]
        PowerNetwork, // sieć elektroenergetyczna,
        [App.Geometry.EnumDescription("sieć gazowa")]
        GasNetwork, // sieć gazowa,
        [App.Geometry.EnumDescription("sieć ciepłownicza")]
        HeatingNetwork, // sieć ciepłownicza,
        [App.Geometry.EnumDescription("sieć telekomunikacyjna")]
        TelecomNetwork, // sieć telekomunikacyjna,
        [App.Geometry.EnumDescription("sieć specjalna")]
        SpecialNetwork, // sieć specjalna,
        [App.Geometry.EnumDescription("sieć niezidentyfikowana")]
        UnidentifiedNetwork // sieć niezidentyfikowana
    }

    /// <summary>
    /// Rodzaj urzadzenia ciepłowniczego
    /// </summary>
    public enum GES_RodzajUrzadzCiepl
    {
        /// <summary>
        /// In each of the seven device lists that follow, TechnicalDevice comes first with the same
        /// label, so it is 0 in every one. ValveGate is 1 in the heating, gas, sewer and water
        /// lists, but 1 means a cabinet in the power and telecom lists.
        /// </summary>
        [App.Geometry.EnumDescription("urządzenie techniczne")]
        TechnicalDevice, // urządzenie techniczne,
        [App.Geometry.EnumDescription("zasuwa, zawór")]
        ValveGate // zasuwa, zawór
    }

    /// <summary>
    /// Rodzaj urzadzenia elektroenergetycznego
    /// </summary>
    public enum GES_RodzajUrzadzElektr
    {
        /// <summary>
        /// Seven members run from TechnicalDevice at 0 to EVChargingStation at 6. Several labels
        /// contain commas, such as the one at 1, and still name a single member.
        /// </summary>
        [App.Geometry.EnumDescription("urządzenie techniczne")]
        TechnicalDevice, // urządzenie techniczne,
        [App.Geometry.EnumDescription("szafa elektroenergetyczna, kontener")]
        PowerCabinet, // szafa elektroenergetyczna, kontener,
        [App.Geometry.EnumDescription("stacja transformatorowa")]
        TransformerStation, // stacja transformatorowa,
        [App.Geometry.EnumDescription("latarnia")]
        Lamp, // latarnia,
        [App.Geometry.EnumDescription("maszt oświetleniowy")]
        LightingMast, // maszt oświetleniowy,
        [App.Geometry.EnumDescription("turbina wiatrowa")]
        WindTurbine, // turbina wiatrowa,
        [App.Geometry.EnumDescription("stacja ładowania pojazdów elektrycznych")]
        EVChargingStation // stacja ładowania pojazdów elektrycznych
    }

    /// <summary>
    /// Rodzaj urzadzenia gazowego
    /// </summary>
    public enum GES_RodzajUrzadzGaz
    {
        /// <summary>
        /// Five members run from TechnicalDevice at 0 to GasTank at 4. The first two line up by
        /// value and label with the heating and water lists.
        /// </summary>
        [App.Geometry.EnumDescription("urządzenie techniczne")]
        TechnicalDevice, // urządzenie techniczne,
        [App.Geometry.EnumDescription("zasuwa, zawór")]
        ValveGate, // zasuwa, zawór,
        [App.Geometry.EnumDescription("szafa gazowa, kontener")]
        GasCabinet, // szafa gazowa, kontener,
        [App.Geometry.EnumDescription("stacja gazowa")]
        GasStation, // stacja gazowa,
        [App.Geometry.EnumDescription("zbiornik gazu")]
        GasTank // zbiornik gazu
    }

    /// <summary>
    /// Rodzaj urzadzenia kanalizacyjnego
    /// </summary>
    public enum GES_RodzajUrzadzKanal
    {
        /// <summary>
        /// Nine members run from TechnicalDevice at 0 to PumpingStation at 8. This is the longest
        /// of the device lists.
        /// </summary>
        [App.Geometry.EnumDescription("urządzenie techniczne")]
        TechnicalDevice, // urządzenie techniczne,
        [App.Geometry.EnumDescription("zasuwa, zawór")]
        ValveGate, // zasuwa, zawór,
        [App.Geometry.EnumDescription("studnia kanalizacyjna")]
        SewerShaft, // studnia kanalizacyjna,
        [App.Geometry.EnumDescription("kratka ściekowa")]
        SewerGrate, // kratka ściekowa,
        [App.Geometry.EnumDescription("odwodnienie liniowe")]
        LinearDrain, // odwodnienie liniowe,
        [App.Geometry.EnumDescription("osadnik, szambo")]
        SepticTank, // osadnik, szambo,
        [App.Geometry.EnumDescription("przydomowa oczyszczalnia ściekow")]
        OnSiteTreatmentPlant, // przydomowa oczyszczalnia ściekow,
        [App.Geometry.EnumDescription("wylot kanału")]
        ChannelOutlet, // wylot kanału,
        [App.Geometry.EnumDescription("przepompownia")]
        PumpingStation // przepompownia
    }

    /// <summary>
    /// Rodzaj urzadzenia specjalnego
    /// </summary>
    public enum GES_RodzajUrzadzSpecj
    {
        /// <summary>
        /// Only one member exists, so the default value is TechnicalDevice and any other integer is
        /// unnamed.
        /// </summary>
        [App.Geometry.EnumDescription("urządzenie techniczne")]
        TechnicalDevice // urządzenie techniczne
    }

    /// <summary>
    /// Rodzaj urzadzenia telekomunikacyjnego
    /// </summary>
    public enum GES_RodzajUrzadzTelekom
    {
        /// <summary>
        /// Four members run from TechnicalDevice at 0 to TelecomPole at 3. Position 1 is
        /// TelecomCabinet, not ValveGate.
        /// </summary>
        [App.Geometry.EnumDescription("urządzenie techniczne")]
        TechnicalDevice, // urządzenie techniczne,
        [App.Geometry.EnumDescription("szafa telekomunikacyjna, kontener")]
        TelecomCabinet, // szafa telekomunikacyjna, kontener,
        [App.Geometry.EnumDescription("wieża telekomunikacyjna")]
        TelecomTower, // wieża telekomunikacyjna,
        [App.Geometry.EnumDescription("słupek telekomunikacyjny")]
        TelecomPole // słupek telekomunikacyjny
    }

    /// <summary>
    /// Rodzaj urzadzenia wodociągowego
    /// </summary>
    public enum GES_RodzajUrzadzWod
    {
        /// <summary>
        /// Seven members run from TechnicalDevice at 0 to DeepWell at 6. ValveGate at 1 shares its
        /// label with the same member in the heating, gas and sewer lists.
        /// </summary>
        [App.Geometry.EnumDescription("urządzenie techniczne")]
        TechnicalDevice, // urządzenie techniczne,
        [App.Geometry.EnumDescription("zasuwa, zawór")]
        ValveGate, // zasuwa, zawór,
        [App.Geometry.EnumDescription("hydrofornia")]
        PumpHouse, // hydrofornia,
        [App.Geometry.EnumDescription("hydrant")]
        Hydrant, // hydrant,
        [App.Geometry.EnumDescription("zdrój uliczny")]
        StreetFountain, // zdrój uliczny,
        [App.Geometry.EnumDescription("studnia zwykła")]
        SimpleWell, // studnia zwykła,
        [App.Geometry.EnumDescription("studnia głębinowa")]
        DeepWell // studnia głębinowa
    }

    /// <summary>
    /// Status
    /// </summary>
    public enum GES_Status
    {
        /// <summary>
        /// Existing is 0 and Planned is 1, so an unset field reads as Existing. The same applies to
        /// OT_StatusBudynku, whose second member differs.
        /// </summary>
        [App.Geometry.EnumDescription("istniejący")]
        Existing, // istniejący,
        [App.Geometry.EnumDescription("projektowany")]
        Planned //projektowany
    }

    /// <summary>
    /// Typ ciepłowniczej sieci uzbrojenia
    /// </summary>
    public enum GES_TypSUCP
    {
        /// <summary>
        /// HighHeatParameter is 0 and LowHeatParameter is 1.
        /// </summary>
        [App.Geometry.EnumDescription("wysokiego parametru ciepła")]
        HighHeatParameter, //wysokiego parametru ciepła
        [App.Geometry.EnumDescription("niskiego parametru ciepła")]
        LowHeatParameter //niskiego parametru ciepła
    }

    /// <summary>
    /// Typ Elektroenergetycznej sieci uzbrojenia
    /// </summary>
    public enum GES_TypSUEP
    {
        /// <summary>
        /// The four voltage classes are listed from highest to lowest, so a larger underlying value
        /// means a lower voltage class. For example, ExtraHighVoltage is 0 and LowVoltage is 3. The
        /// ranges in the labels are part of the description text only; no code here checks a
        /// voltage against them.
        /// </summary>
        [App.Geometry.EnumDescription("najwyższego napięcia (od 145kV do 750kV włącznie)")]
        ExtraHighVoltage, //najwyższego napięcia (od 145kV do 750kV włącznie)
        [App.Geometry.EnumDescription("wysokiego napięcia (od 45kV do 145kV włącznie)")]
        HighVoltage, //wysokiego napięcia (od 45kV do 145kV włącznie)
        [App.Geometry.EnumDescription("średniego napięcia (od 1kV do 45kV włącznie)")]
        MediumVoltage, //średniego napięcia (od 1kV do 45kV włącznie)
        [App.Geometry.EnumDescription("niskiego napięcia (od 0,4kV włącznie do 1kV włącznie)")]
        LowVoltage //niskiego napięcia (od 0,4kV włącznie do 1kV włącznie)
    }

    /// <summary>
    /// Typ Gazowej sieci uzbrojenia
    /// </summary>
    public enum GES_TypSUGP
    {
        /// <summary>
        /// As with the voltage list, values fall as pressure falls: HighPressure is 0,
        /// MediumHighPressure 1, MediumPressure 2 and LowPressure 3.
        /// </summary>
        [App.Geometry.EnumDescription("wysokiego ciśnienia")]
        HighPressure, //wysokiego ciśnienia
        [App.Geometry.EnumDescription("podwyższonego średniego ciśnienia")]
        MediumHighPressure, //podwyższonego średniego ciśnienia
        [App.Geometry.EnumDescription("średniego ciśnienia")]
        MediumPressure, //średniego ciśnienia
        [App.Geometry.EnumDescription("niskiego ciśnienia")]
        LowPressure //niskiego ciśnienia
    }


    /// <summary>
    /// Typ Kanalizacyjnej sieci uzbrojenia
    /// </summary>
    public enum GES_TypSUKP
    {
        /// <summary>
        /// Five members run from Combined at 0 to Local at 4. Industrial shares its label with
        /// EGB_RodzajWgKST.Industrial, but the two belong to unrelated types with different values.
        /// </summary>
        [App.Geometry.EnumDescription("ogólnospławny")]
        Combined, //ogólnospławny
        [App.Geometry.EnumDescription("deszczowy")]
        Storm, //deszczowy
        [App.Geometry.EnumDescription("sanitarny")]
        Sanitary, //sanitarny
        [App.Geometry.EnumDescription("przemysłowy")]
        Industrial, //przemysłowy
        [App.Geometry.EnumDescription("lokalny")]
        Local //lokalny
    }

    /// <summary>
    /// Typ Sieci paliwowej uzbrojenia
    /// </summary>
    public enum GES_TypSUSP
    {
        /// <summary>
        /// Petrol is 0, Kerosene 1, and the catch-all Other is 2.
        /// </summary>
        [App.Geometry.EnumDescription("benzynowy")]
        Petrol, //benzynowy
        [App.Geometry.EnumDescription("naftowy")]
        Kerosene, //naftowy
        [App.Geometry.EnumDescription("inny")]
        Other //inny
    }

    /// <summary>
    /// Typ Telekomunikacyjnej sieci uzbrojenia
    /// </summary>
    public enum GES_TypSUTP
    {
        /// <summary>
        /// FiberOptic is 0 and Other is 1, so the default value is FiberOptic.
        /// </summary>
        [App.Geometry.EnumDescription("światłowód")]
        FiberOptic, //światłowód
        [App.Geometry.EnumDescription("inny")]
        Other //inny
    }

    /// <summary>
    /// Typ Wodociągowej sieci uzbrojenia
    /// </summary>
    public enum GES_TypSUWP
    {
        /// <summary>
        /// General is 0 and Local is 1.
        /// </summary>
        [App.Geometry.EnumDescription("ogólny")]
        General, //ogólny
        [App.Geometry.EnumDescription("lokalny")]
        Local //lokalny
    }

    /// <summary>
    /// Sposób pomiaru w przypadku obiektów głównych
    /// </summary>
    public enum GES_Zrodlo
    {
        /// <summary>
        /// Nine members run from DirectMeasurement at 0 to Undetermined at 8. ApparatusMeasurement
        /// at 1 pushes the labels shared with OT_Zrodlo one place down, so Vectorization is 2 here
        /// against 1 there, and Undetermined is 8 against 5.
        /// </summary>
        [App.Geometry.EnumDescription("pomiar bezpośredni")]
        DirectMeasurement, //pomiar bezpośredni
        [App.Geometry.EnumDescription("pomiar aparaturą")]
        ApparatusMeasurement, //pomiar aparaturą
        [App.Geometry.EnumDescription("wektoryzacja")]
        Vectorization, //wektoryzacja
        [App.Geometry.EnumDescription("pomiar fotogrametryczny")]
        Photogrammetry, //pomiar fotogrametryczny
        [App.Geometry.EnumDescription("pomiar bezpośredni do szczegółu terenowego")]
        DirectMeasurementToTerrainDetail, //pomiar bezpośredni do szczegółu terenowego
        [App.Geometry.EnumDescription("dane branżowe")]
        IndustryData, //dane branżowe
        [App.Geometry.EnumDescription("dokumentacja z narady")]
        NarrativeDocument, //dokumentacja z narady
        [App.Geometry.EnumDescription("inne")]
        Other, //inne
        [App.Geometry.EnumDescription("nieokreślone")]
        Undetermined, //nieokreślone
    }
}
namespace GMLLib2.GML
{
    /// <summary>
    /// Each label repeats its member name letter for letter, so the name and the description give
    /// the same text. The values run in alphabetical order, from inapplicable at 0 to withheld at
    /// 5.
    /// </summary>
    public enum NilReason
    {
        [App.Geometry.EnumDescription("inapplicable")]
        inapplicable,
        [App.Geometry.EnumDescription("missing")]
        missing,
        [App.Geometry.EnumDescription("other")]
        other,
        [App.Geometry.EnumDescription("template")]
        template,
        [App.Geometry.EnumDescription("unknown")]
        unknown,
        [App.Geometry.EnumDescription("withheld")]
        withheld
    }

    /// <summary>
    /// Members are numbered by position from Calkowita at 0 to Rzeczywista at 5. For the four
    /// middle members, the integer equals the number of decimal places their labels name; for
    /// example, DwaMiejscaPoPrzecinku is 2. Rzeczywista at 5 does not follow that count.
    /// </summary>
    public enum Precyzja
    {
        [App.Geometry.EnumDescription("całkowita")]
        Calkowita,
        [App.Geometry.EnumDescription("jedno miejsce po przecinku")]
        JednoMiejscePoPrzecinku,
        [App.Geometry.EnumDescription("dwa miejsca po przecinku")]
        DwaMiejscaPoPrzecinku,
        [App.Geometry.EnumDescription("trzy miejsca po przecinku")]
        TrzyMiejscaPoPrzecinku,
        [App.Geometry.EnumDescription("cztery miejsca po przecinku")]
        CzteryMiejscaPoPrzecinku,
        [App.Geometry.EnumDescription("rzeczywista")]
        Rzeczywista
    }

    /// <summary>
    /// The labels are the unit symbols m2 and ha rather than words. SquareMetre is 0, so an unset
    /// field reads as square metres.
    /// </summary>
    public enum UOM
    {
        [App.Geometry.EnumDescription("m2")]
        SquareMetre,
        [App.Geometry.EnumDescription("ha")]
        Hectare
    }

    /// <summary>
    /// This is the only enum in the document without EnumDescription attributes, so its member
    /// names are the only text it has. The seven lowercase names are the xlink:type values of the
    /// XLink standard.
    /// </summary>
    public enum XLinkType
    {
        /// <summary>
        /// simple is 0, so default(XLinkType) and any never-assigned field read as simple, not as
        /// none.
        /// </summary>
        simple,
        extended,
        locator,
        arc,
        resource,
        title,
        /// <summary>
        /// none is last, at 6. Inserting a value anywhere above it would change its number.
        /// </summary>
        none
    }
}
