/*
 * Declares enums whose members each carry an a attribute with a Polish string: KategoriaBledu,
 * numbered from 1, and in GMLLib2.BDOT500 a set of kind, surface, slope, position and level enums
 * with explicit values. A variable of these types holds only the integer value, so any code that
 * stores or compares them depends on the numbering shown here.
 */
using App.Geometry;

namespace GMLLib2
{
    /// <summary>
    /// Only xsd has an explicit value, so each later member is one more than the one before:
    /// featureCollection is 2, mj is 7 and materialyZasobu is 22. Inserting or reordering members
    /// changes the value of every member after the change, which matters wherever these numbers are
    /// stored or compared. default(KategoriaBledu) is 0, which names no member.
    /// </summary>
    public enum KategoriaBledu
    {
        // xsd
        [a("XSD")]
        xsd = 1,

        // Zbiór obiektów
        [a("Zbiór obiektów")]
        featureCollection,

        // EGiB
        [a("EGiB")]
        egib,

        // GESUT
        [a("GESUT")]
        gesut,

        // BDOT500
        [a("BDOT500")]
        bdot500,

        // RCN
        [a("RCN")]
        rcn,

        // Model Jakości Danych
        [a("Model Jakości Danych")]
        mj,

        // Model Jakości Danych EGiB
        [a("Model Jakości Danych EGiB")]
        mjdEGiB,

        // Model Jakości Danych GESUT
        [a("Model Jakości Danych GESUT")]
        mjdGESUT,

        // Model Jakości Danych BDOT500
        [a("Model Jakości Danych BDOT500")]
        mjdBDOT500,

        // Model Jakości Danych RCN
        [a("Model Jakości Danych RCN")]
        mjdRCN,

        // Model Jakości Danych RBD
        [a("Model Jakości Danych RBD")]
        mjdRBD,

        // Analizy danych
        [a("Analizy danych")]
        mjdAnalizy,

        // Model Jakości Danych Krzyżowe
        [a("Model Jakości Danych Krzyżowe")]
        mjdKrzyzowe,

        // Adnotacja
        [a("Adnotacja")]
        adnotacja,

        // Zakres
        [a("Zakres")]
        zakres,

        // Pikieta
        [a("Pikieta")]
        pikieta,

        // Inne
        [a("Inny błąd")]
        inne,

        // Błąd walidatora TalbeDex
        [a("Błąd walidatora TalbeDex")]
        TalbeDex,

        // Kontrola PRG
        [a("Błąd kontroli PRG")]
        PRG,

        // Różnicowe Miejscowości Prg
        [a("Kontrola różnicowa")]
        mjdRoznicowe,

        // Materiały zasobu
        [a("Materiały zasobu")]
        materialyZasobu
    }
}

namespace GMLLib2.BDOT500
{
    /// <summary>
    /// Values 0 to 7 are written out, so reordering the lines keeps each member's number; Terrace,
    /// at 0, is the default.
    /// </summary>
    public enum OT_RodzajObiektuZwiazanegoZBudynkiem
    {
        [a("taras")]
        Terrace = 0,
        [a("weranda, ganek")]
        Veranda = 1,
        [a("wiatrołap")]
        Vestibule = 2,
        [a("schody")]
        Stairs = 3,
        /// <summary>
        /// The same string is given to OT_RodzajKomunikacja.Ramp (15), and the one on
        /// BuildingSupport to OT_RodzajBudowli.Support (14); the types differ, so the string alone
        /// does not tell which enum a value came from.
        /// </summary>
        [a("rampa")]
        BuildingRamp = 4,
        [a("podpora")]
        BuildingSupport = 5,
        [a("wjazd do podziemia")]
        BasementEntrance = 6,
        [a("podjazd dla osób niepełnosprawnych")]
        AccessibleRamp = 7
    }

    public enum OT_RodzajOgrodzenia
    {
        [a("ogrodzenie trwałe")]
        PermanentFence = 0,
        [a("brama")]
        Gate = 1,
        [a("furtka")]
        Wicket = 2
    }

    /// <summary>
    /// AboveGroundStoreys is 0 and therefore the default; OtherBlock closes the list at 5.
    /// </summary>
    public enum OT_RodzajBloku
    {
        [a("kondygnacje nadziemne")]
        AboveGroundStoreys = 0,
        [a("kondygnacje podziemne")]
        UndergroundStoreys = 1,
        [a("łącznik")]
        Bridgeway = 2,
        [a("nawis")]
        Overhang = 3,
        [a("przejazd przez budynek")]
        DriveThrough = 4,
        [a("inny")]
        OtherBlock = 5
    }

    /// <summary>
    /// Seven members, 0 to 6, with OtherSurface last; an int outside 0 to 6 cast to this type is
    /// accepted by C# but is no defined member, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum OT_RodzajNawierzchni
    {
        [a("masa bitumiczna")]
        MasticAsphalt = 0,
        [a("kostka brukowa")]
        PavingBlocks = 1,
        [a("płyty betonowe")]
        ConcreteSlabs = 2,
        [a("beton")]
        Concrete = 3,
        [a("żwir, tłuczeń")]
        GravelOrCrushedStone = 4,
        [a("grunt naturalny")]
        NaturalGround = 5,
        [a("inny")]
        OtherSurface = 6
    }

    public enum OT_RodzajSkarpy
    {
        [a("skarpa umocniona")]
        ReinforcedSlope = 0,
        [a("skarpa nieumocniona")]
        UnreinforcedSlope = 1
    }

    /// <summary>
    /// Eighteen members valued 0 to 17 in listing order; Carriageway, at 0, is the default.
    /// </summary>
    public enum OT_RodzajKomunikacja
    {
        [a("jezdnia")]
        Carriageway = 0,
        [a("krawężnik")]
        Kerb = 1,
        [a("chodnik")]
        Pavement = 2,
        [a("droga rowerowa")]
        Cycleway = 3,
        [a("obszar utwardzony")]
        PavedArea = 4,
        [a("rów przydrożny")]
        RoadsideDitch = 5,
        [a("schody w ciągu komunikacyjnym")]
        StairsInRoute = 6,
        [a("most")]
        Bridge = 7,
        [a("przepust")]
        Culvert = 8,
        [a("wiadukt")]
        Viaduct = 9,
        [a("estakada")]
        Overpass = 10,
        [a("bariera ochronna")]
        Barrier = 11,
        [a("ekran akustyczny")]
        NoiseScreen = 12,
        [a("tor")]
        Track = 13,
        [a("peron")]
        Platform = 14,
        [a("rampa")]
        Ramp = 15,
        [a("kolej linowa")]
        Cableway = 16,
        [a("inny obiekt komunikacyjny")]
        OtherTransportObject = 17
    }

    public enum OT_RodzajObiektuSport
    {
        [a("basen odkryty")]
        OutdoorPool = 0,
        [a("plac sportowy")]
        SportsPitch = 1,
        [a("plac gier i zabaw")]
        Playground = 2,
        [a("wyciąg narciarski")]
        SkiLift = 3,
        [a("inny obiekt sportowy")]
        OtherSportsFacility = 4
    }

    /// <summary>
    /// Values are signed levels, with -1 below ground, 0 at ground and 1 to 4 above it, so
    /// comparing values orders positions from lowest to highest, e.g. podPowierzchniaGruntu (-1)
    /// &lt; ponadPowierzchniaGruntuPoziom2 (2).
    /// </summary>
    public enum OT_PolozenieCiaguKomunikacyjnego
    {
        [a("pod powierzchnią gruntu")]
        podPowierzchniaGruntu = -1,
        /// <summary>
        /// Being 0, naPowierzchniGruntu is the default of this type, so an unset field of this type
        /// holds it.
        /// </summary>
        [a("")]
        naPowierzchniGruntu = 0,
        [a("ponad powierzchnią gruntu poziom 1")]
        ponadPowierzchniaGruntuPoziom1 = 1,
        [a("ponad powierzchnią gruntu poziom 2")]
        ponadPowierzchniaGruntuPoziom2 = 2,
        [a("ponad powierzchnią gruntu poziom 3")]
        ponadPowierzchniaGruntuPoziom3 = 3,
        /// <summary>
        /// Level 4 is the highest member; (OT_PolozenieCiaguKomunikacyjnego)5 compiles but names no
        /// member.
        /// </summary>
        [a("ponad powierzchnią gruntu poziom 4")]
        ponadPowierzchniaGruntuPoziom4 = 4
    }

    /// <summary>
    /// Sixteen members, 0 to 15, with OtherStructure last.
    /// </summary>
    public enum OT_RodzajBudowli
    {
        [a("chłodnia kominowa")]
        CoolingTower = 0,
        [a("komin przemysłowy")]
        IndustrialChimney = 1,
        [a("wieża ciśnien")]
        WaterTower = 2,
        [a("wieża przeciwpożarowa")]
        FireTower = 3,
        [a("wieża szybu kopalnianego")]
        MineShaftTower = 4,
        [a("wieża widokowa")]
        ObservationTower = 5,
        [a("zbiornik, silos")]
        TankOrSilo = 6,
        [a("wiata")]
        Canopy = 7,
        [a("śmietnik")]
        WasteBin = 8,
        [a("figura, krzyż")]
        Figure = 9,
        [a("fontanna")]
        Fountain = 10,
        [a("pomnik")]
        Monument = 11,
        [a("ruina zabytkowa")]
        HistoricRuin = 12,
        [a("ściana oporowa")]
        RetainingWall = 13,
        [a("podpora")]
        Support = 14,
        [a("inna budowla")]
        OtherStructure = 15
    }

    /// <summary>
    /// Two members, 0 and 1; NaturalLevel is the default.
    /// </summary>
    public enum OT_RodzajRzednej
    {
        [a("rzędna naturalna")]
        NaturalLevel = 0,
        [a("rzędna sztuczna")]
        ArtificialLevel = 1
    }
}
