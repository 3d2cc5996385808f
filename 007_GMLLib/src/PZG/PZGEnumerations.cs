namespace GMLLib.PZG
{
    /// <summary>
    /// Cel prac geodezyjnych.
    /// </summary>
    public enum PZG_CelPracy
    {
        /// <summary>
        /// Założenie ewidencji gruntów i budynków.
        /// </summary>
        zalozenieEGiB,
        /// <summary>
        /// Modernizacja ewidencji gruntów i budynków.
        /// </summary>
        modernizacjaEGiB,
        /// <summary>
        /// Aktualizacja ewidencji gruntów i budynków.
        /// </summary>
        aktualizacjaEGiB,
        /// <summary>
        /// Utworzenie bazy danych GESUT.
        /// </summary>
        utworzenieGESUT,
        /// <summary>
        /// Utworzenie bazy danych GESUT przez dostosowanie istniejącej bazy danych.
        /// </summary>
        aktualizacjaGESUT,
        /// <summary>
        /// Utworzenie bazy danych obiektów topograficznych w skali 1:500.
        /// </summary>
        utworzenieBDOT500,
        /// <summary>
        /// Aktualizacja bazy danych obiektów topograficznych w skali 1:500.
        /// </summary>
        aktualizacjaBDOT500,
        /// <summary>
        /// Utworzenie bazy danych systemu analitycznego osnowy geodezyjnej.
        /// </summary>
        utworzenieBDSOG,
        /// <summary>
        /// Aktualizacja bazy danych systemu analitycznego osnowy geodezyjnej.
        /// </summary>
        aktualizacjaBDSOG,
        /// <summary>
        /// Utworzenie bazy danych pomiarowych rysunków przebiegu osnów geodezyjnych.
        /// </summary>
        utworzeniePRPOG,
        /// <summary>
        /// Aktualizacja bazy danych pomiarowych rysunków przebiegu osnów geodezyjnych.
        /// </summary>
        aktualizacjaPRPOG,
        /// <summary>
        /// Utworzenie bazy danych BDOT10k.
        /// </summary>
        utworzenieBDOT10k,
        /// <summary>
        /// Aktualizacja bazy danych BDOT10k.
        /// </summary>
        aktualizacjaBDOT10k,
        /// <summary>
        /// Utworzenie bazy danych obszarowych form ochrony przyrody.
        /// </summary>
        utworzenieBDOO,
        /// <summary>
        /// Aktualizacja bazy danych obszarowych form ochrony przyrody.
        /// </summary>
        aktualizacjaBDOO,
        /// <summary>
        /// Utworzenie bazy danych K-GESUT.
        /// </summary>
        utworzenieK_GESUT,
        /// <summary>
        /// Aktualizacja bazy danych K-GESUT.
        /// </summary>
        aktualizacjaK_GESUT,
        /// <summary>
        /// Utworzenie bazy danych Z-BDOT10k.
        /// </summary>
        utworzenieZ_BDOT10k,
        /// <summary>
        /// Aktualizacja bazy danych Z-BDOT10k.
        /// </summary>
        aktualizacjaZ_BDOT10k,
        /// <summary>
        /// Utworzenie danych PRG.
        /// </summary>
        utworzeniePRG,
        /// <summary>
        /// Aktualizacja danych PRG.
        /// </summary>
        aktualizacjaPRG,
        /// <summary>
        /// Utworzenie bazy danych PRNG.
        /// </summary>
        utworzeniePRNG,
        /// <summary>
        /// Aktualizacja bazy danych PRNG.
        /// </summary>
        aktualizacjaPRNG,
        /// <summary>
        /// Utworzenie bazy danych BDOrto.
        /// </summary>
        utworzenieBDOrto,
        /// <summary>
        /// Utworzenie bazy danych BDNMT.
        /// </summary>
        utworzenieBDNMT,
        /// <summary>
        /// Sporządzenie mapy z projektem podziału albo rozgraniczenia nieruchomości.
        /// </summary>
        mapaZProjPodzialu,
        /// <summary>
        /// Sporządzenie mapy z projektem podziału albo przebiegu linii rozgraniczającej nieruchomość.
        /// </summary>
        mapaZProjPodzialuRL,
        /// <summary>
        /// Sporządzenie mapy z projektem scalenia gruntów.
        /// </summary>
        mapaZProjScalenia,
        /// <summary>
        /// Sporządzenie tekstu projektu scalenia gruntów.
        /// </summary>
        projScaleniaGruntow,
        /// <summary>
        /// Sporządzenie tekstu projektu wymiany gruntów.
        /// </summary>
        projWymianyGruntow,
        /// <summary>
        /// Sporządzenie innych map służących realizacji celów projektowych.
        /// </summary>
        innaMapaDoCelowPr,
        /// <summary>
        /// Wykonanie pomiarów w celu rozgraniczenia nieruchomości.
        /// </summary>
        rozgrNieruchomosci,
        /// <summary>
        /// Wykonanie pomiarów w celu wznowienia znaków granicznych albo wyznaczenia punktów granicznych.
        /// </summary>
        wznZnakowGrWyznPGr,
        /// <summary>
        /// Sporządzenie mapy do celów projektowych.
        /// </summary>
        mapaDoCelowProj,
        /// <summary>
        /// Wykonanie pomiarów geodezyjno-inwentaryzacyjnych powykonawczych obiektów budowlanych.
        /// </summary>
        geodInwPowykObBud,
        /// <summary>
        /// Tyczenie obiektów budowlanych.
        /// </summary>
        tyczenieObBud,
        /// <summary>
        /// Inny cel.
        /// </summary>
        innyCel
    }
    /// <summary>
    /// Charakter obiektu. 
    /// </summary>
    public enum PZG_CharakterOb
    {
        /// <summary>
        /// Obiekt punktowy.
        /// </summary>
        punktowy,
        /// <summary>
        /// Obiekt liniowy.
        /// </summary>
        liniowy,
        /// <summary>
        /// Obiekt powierzchniowy.
        /// </summary>
        powierzchniowy
    }
    /// <summary>
    /// Kategoria archiwalna.
    /// </summary>
    public enum PZG_KatArchiw
    {
        /// <summary>
        /// Kategoria A.
        /// </summary>
        A,
        /// <summary>
        /// Kategoria BC.
        /// </summary>
        BC, 
        /// <summary>
        /// Kategoria BE.
        /// </summary>
        BE
    }
    /// <summary>
    /// Nazwa dokumentu.
    /// </summary>
    public enum PZG_NazwaDok
    {
        /// <summary>
        /// PZG enums carry no EnumAttribute, so their GML text can only come from the member name
        /// itself; renaming a member changes the exchanged value.
        /// </summary>
        szkicPolowyZbSzkicow,
        wykazWspZbWykazowWsp,
        protokolZbProtokolow,
        opisTopoZbOpisowTopo,
        sprawTechniczne,
        mapa,
        dziennikPomiarowy,
        inny
    }
    /// <summary>
    /// Names such as NMT and kopiaBDZInnejCzZasobu are written as they are; any case change alters
    /// the serialized code.
    /// </summary>
    public enum PZG_NazwaMat
    {
        operatTechniczny,
        mapaTopograficzna,
        mapaOgolnogeograficzna,
        mapaEwidencyjna,
        mapaZasadnicza,
        kartOprTematyczne,
        kartOprSpecjalne,
        zobrazLotnLubSat,
        ortofotomapa,
        NMT,
        kopiaBDZInnejCzZasobu,
        kopiaMatZInnejCzZasobu,
        innyMatZasobu
    }
    /// <summary>
    /// Both this enum and PZG_NazwaDok end with inny, but they are separate types whose integer
    /// values differ, so they must not be cast into each other.
    /// </summary>
    public enum PZG_NosnikNieelektorniczny
    {
        papier,
        folia,
        planszaAluminiowa,
        kalkaTechniczna,
        inny
    }
    /// <summary>
    /// Values are character codes, so (int)centralna is 67, wojewodzka 87 and powiatowa 80; casting
    /// a char such as 'W' gives the matching member, and default(PZG_OznCzesciZasobu) is 0, which
    /// is none of them.
    /// </summary>
    public enum PZG_OznCzesciZasobu
    {
        centralna='C',
        wojewodzka='W',
        powiatowa='P'
    }
    /// <summary>
    /// Several members share one line; the order still sets their values 0, 1, 2.
    /// </summary>
    public enum PZG_Postac
    {
        elektroniczna, nieelektroniczna, mieszana
    }
    public enum PZG_RodzajDostepu
    {
        bezOgraniczen, zOgraniczeniami
    }
    public enum PZG_RodzajPracy
    {
        pomiarySyt,
        pomiaryWys,
        pomiarySytWys,
        pomiaryOsnowGeod,
        pomiaryOsnowGraw,
        pomiaryOsnowMagn,
        zobrazowaniaLotnicze,
        skaningLaserowy,
        inny
    }
    /// <summary>
    /// Values 0 to 3 follow declaration order; adding a member in the middle renumbers the ones
    /// after it.
    /// </summary>
    public enum PZG_SposobPozyskania
    {
        dzialaniaWlasne, wspoldzialaniePodmiotow, przyjecieDarowizny, przekazanieWycZOpSzac
    }
    public enum PZG_TypMaterialu
    {
        obraz, tekst
    }
}
