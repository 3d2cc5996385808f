namespace GMLLib.EGiB.PunktGraniczny
{
    /// <summary>
    /// Słownik błędu srednigo położenia punktu względem osn, geodez. klasy. PunktGraniczny
    /// </summary>
    public enum EGB_BladPolozeniaWzgledemOsnowy
    {
        /// <summary>
        /// błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.00 – 0.10 m
        /// </summary>
        [EnumAttribute("0_00_0_10", "1", "błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.00 – 0.10 m")]
        BPP_0_00_0_10 = 1,

        /// <summary>
        /// błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.11 – 0.30 m
        /// </summary>
        [EnumAttribute("0_11_0_30", "2", "błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.11 – 0.30 m")]
        BPP_0_11_0_30 = 2,

        /// <summary>
        /// błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.31 – 0.60 m
        /// </summary>
        [EnumAttribute("0_31_0_60", "3", "błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.31 – 0.60 m")]
        BPP_0_31_0_60 = 3,

        /// <summary>
        /// błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.61 – 1.50 m
        /// </summary>
        [EnumAttribute("0_61_1_50", "4", "błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 0.61 – 1.50 m")]
        BPP_0_61_1_50 = 4,

        /// <summary>
        /// błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 1.51 – 3.00 m
        /// </summary>
        [EnumAttribute("1_51_3_00", "5", "błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy 1.51 – 3.00 m")]
        BPP_1_51_3_00 = 5,

        /// <summary>
        /// błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy powyżej 3.00 m
        /// </summary>
        [EnumAttribute("powyzej_3_00", "6", "błąd średni położenia punktu względem osnowy geodezyjnej 1 klasy powyżej 3.00 m")]
        BPP_powyzej_3_00 = 6,
    }

    /// <summary>
    /// Klasyfikator kodów rzędu granic. PunktGraniczny
    /// </summary>
    public enum EGB_KodRzeduGranicy
    {
        /// <summary>
        /// rząd granicy działki ewidencyjnej
        /// </summary>
        [EnumAttribute("dzialkiEwidencyjnej", "1", "rząd granicy działki ewidencyjnej")]
        dzialkiEwidencyjnej = 1,

        /// <summary>
        /// rząd granicy obrębu ewidencyjnego
        /// </summary>
        [EnumAttribute("obrebuEwidencyjnego", "2", "rząd granicy obrębu ewidencyjnego")]
        obrebuEwidencyjnego = 2,

        /// <summary>
        /// rząd granicy jednostki ewidencyjnej
        /// </summary>
        [EnumAttribute("jednostkiEwidencyjnej", "3", ">rząd granicy jednostki ewidencyjnej")]
        jednostkiEwidencyjnej = 3,

        /// <summary>
        /// rząd granicy gminy
        /// </summary>
        [EnumAttribute("gminy", "4", "rząd granicy gminy")]
        gminy = 4,

        /// <summary>
        /// rząd granicy powiatu
        /// </summary>
        [EnumAttribute("powiatu", "5", ">rząd granicy powiatu")]
        powiatu = 5,

        /// <summary>
        /// rząd granicy wojewodztwa
        /// </summary>
        [EnumAttribute("wojewodztwa", "6", "rząd granicy wojewodztwa")]
        wojewodztwa = 6,

        /// <summary>
        /// rząd granicy państwa
        /// </summary>
        [EnumAttribute("panstwa", "7", "rząd granicy państwa")]
        panstwa = 7,
    }

    /// <summary>
    /// Rodzaj stabilizacji w lokalnym systemie odniesienia punktu (koordynaty x oraz y). PunktGraniczny
    /// </summary>
    public enum EGB_KodStabilizacji
    {
        /// <summary>
        /// brak informacji
        /// </summary>
        [EnumAttribute("brakInformacji", "1", "brak informacji")]
        brakInformacji = 1,

        /// <summary>
        /// niestabilizowany
        /// </summary>
        [EnumAttribute("niestabilizowany", "2", "niestabilizowany")]
        niestabilizowany = 2,

        /// <summary>
        /// znak naziemny
        /// </summary>
        [EnumAttribute("znakNaziemny", "3", "znak naziemny")]
        znakNaziemny = 3,

        /// <summary>
        /// znak naziemny i podziemny
        /// </summary>
        [EnumAttribute("znakNaziemnyIPodziemny", "4", "znak naziemny i podziemny")]
        znakNaziemnyIPodziemny = 4,

        /// <summary>
        /// znak podziemny
        /// </summary>
        [EnumAttribute("znakPodziemny", "5", "znak podziemny")]
        znakPodziemny = 5,
    }

    /// <summary>
    /// Słownik źródeł danych. PunktGraniczny
    /// </summary>
    public enum EGB_ZrodloDanychZRD
    {
        /// <summary>
        /// geodezyjne pomiary terenowe poprzedzone rozgraniczeniem nieruchomości, wznowieniem znaków granicznych, wyznaczeniem punktów granicznych lub ustaleniem ich położenia w innym trybie, w tym w trybie określonym w § 39 ust. 1 i 2 rozporządzenia   - 1
        /// </summary>
        [EnumAttribute("ZRD1", "1", "geodezyjne pomiary terenowe poprzedzone rozgraniczeniem nieruchomości, wznowieniem znaków granicznych, wyznaczeniem punktów granicznych lub ustaleniem ich położenia w innym trybie, w tym w trybie określonym w § 39 ust. 1 i 2 rozporządzenia   - 1")]
        ZRD1 = 1,

        /// <summary>
        /// geodezyjne pomiary terenowe nie poprzedzone rozgraniczeniem nieruchomości, wznowieniem znaków granicznych, wyznaczeniem punktów granicznych lub ustaleniem ich położenia w innym trybiemp
        /// </summary>
        [EnumAttribute("ZRD2", "2", "geodezyjne pomiary terenowe nie poprzedzone rozgraniczeniem nieruchomości, wznowieniem znaków granicznych, wyznaczeniem punktów granicznych lub ustaleniem ich położenia w innym trybiemp")]
        ZRD2 = 2,

        /// <summary>
        /// pomiary fotogrametryczne poprzedzone ustaleniem przebiegu granic działek ewidencyjnych i ich sygnalizacją lub pomiary fotogrametryczne jednoznacznie zidentyfikowanych punktów granicznych uprzednio ustalonych w formie prawem przewidzianej
        /// </summary>
        [EnumAttribute("ZRD3", "3", "pomiary fotogrametryczne poprzedzone ustaleniem przebiegu granic działek ewidencyjnych i ich sygnalizacją lub pomiary fotogrametryczne jednoznacznie zidentyfikowanych punktów granicznych uprzednio ustalonych w formie prawem przewidzianej")]
        ZRD3 = 3,

        /// <summary>
        /// geodezyjne pomiary fotogrametryczne nie poprzedzone ustaleniem przebiegu granic działek ewidencyjnych lub sygnalizacją znaków granicznych przed wykonaniem zdjęć lotniczych - 4
        /// </summary>
        [EnumAttribute("ZRD4", "4", "geodezyjne pomiary fotogrametryczne nie poprzedzone ustaleniem przebiegu granic działek ewidencyjnych lub sygnalizacją znaków granicznych przed wykonaniem zdjęć lotniczych - 4")]
        ZRD4 = 4,

        /// <summary>
        /// zatwierdzone projekty podziału nieruchomości lub scalenia i podziału nieruchomości
        /// </summary>
        [EnumAttribute("ZRD5", "5", "zatwierdzone projekty podziału nieruchomości lub scalenia i podziału nieruchomości")]
        ZRD5 = 5,

        /// <summary>
        /// zatwierdzone projekty scalenia lub wymiany gruntów
        /// </summary>
        [EnumAttribute("ZRD6", "6", "zatwierdzone projekty scalenia lub wymiany gruntów")]
        ZRD6 = 6,

        /// <summary>
        /// ekranowa wektoryzacja ewidencyjnej mapy rastrowej z jednoczesnym wykorzystaniem wyników geodezyjnych pomiarów terenowych (miar liniowych)
        /// </summary>
        [EnumAttribute("ZRD7", "7", "ekranowa wektoryzacja ewidencyjnej mapy rastrowej z jednoczesnym wykorzystaniem wyników geodezyjnych pomiarów terenowych (miar liniowych)")]
        ZRD7 = 7,

        /// <summary>
        /// ekranowa wektoryzacja ewidencyjnej mapy rastrowej bez wykorzystania wyników geodezyjnych pomiarów terenowych
        /// </summary>
        [EnumAttribute("ZRD8", "8", "ekranowa wektoryzacja ewidencyjnej mapy rastrowej bez wykorzystania wyników geodezyjnych pomiarów terenowych")]
        ZRD8 = 8,

        /// <summary>
        /// inne niż ZDR1 - ZRD8 źródła danych  - 9, w tym wyniki ustaleń i analiz, o których mowa w § 39 ust. 3 rozporządzenia.
        /// </summary>
        [EnumAttribute("ZRD9", "9", "inne niż ZDR1 - ZRD8 źródła danych  - 9, w tym wyniki ustaleń i analiz, o których mowa w § 39 ust. 3 rozporządzenia.")]
        ZRD9 = 9,
    }
}
