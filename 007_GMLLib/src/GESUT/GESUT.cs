namespace GMLLib.GESUT
{
    /// <summary>
    /// Aktualny stan eksploatacji. Urzadzenie, ZespolUrzadzen
    /// </summary>
    public enum GES_Eksploatacja
    {
        /// <summary>
        /// czynny
        /// </summary>
        [EnumAttribute("czynny", "c", "czynny", "Czynny")]
        czynny = 1,

        /// <summary>
        /// nieczynny
        /// </summary>
        [EnumAttribute("nieczynny", "n", "nieczynny", "Nieczynny")]
        nieczynny = 2,
    }

    /// <summary>
    /// Funkcja przewodu w sieci. OsWodociagowa
    /// </summary>
    public enum GES_Funkcja
    {
        /// <summary>
        /// przesyłowy
        /// </summary>
        [EnumAttribute("przesylowy", "g", "przesyłowy", "Przesyłowy")]
        przesylowy = 1,

        /// <summary>
        /// rozdzielczy
        /// </summary>
        [EnumAttribute("rozdzielczy", "r", "rozdzielczy", "Rozdzielczy")]
        rozdzielczy = 2,

        /// <summary>
        /// przyłącze
        /// </summary>
        [EnumAttribute("przylacze", "p", "przyłącze", "Przyłącze")]
        przylacze = 3,

        /// <summary>
        /// inny
        /// </summary>
        [EnumAttribute("inny", "i", "inny", "Inny")]
        inny = 4,
    }

    /// <summary>
    /// Istnienie obiektu urzadzenia sieci uzbrojenia terenu. Urzadzenie
    /// </summary>
    public enum GES_Istnienie
    {
        /// <summary>
        /// istniejący
        /// </summary>
        [EnumAttribute("istniejacy", "i", "istniejący", "Istniejący")]
        istniejacy = 1,

        /// <summary>
        /// projektowany
        /// </summary>
        [EnumAttribute("projektowany", "p", "projektowany", "Projektowany")]
        projektowany = 2,

        /// <summary>
        /// w budowie
        /// </summary>
        [EnumAttribute("wBudowie", "b", "w budowie", "W budowie")]
        wBudowie = 3,
    }

    /// <summary>
    /// Określenie kształtu właz / studnista przeglądowa / komora przyłaczeniowa. Urzadzenie
    /// </summary>
    public enum GES_KsztaltUrzadz
    {
        /// <summary>
        /// kwadratowy
        /// </summary>
        [EnumAttribute("kwadratowy", "k", "kwadratowy", "Kwadratowy")]
        kwadratowy = 1,

        /// <summary>
        /// okrągły
        /// </summary>
        [EnumAttribute("okragly", "o", "okrągły", "Okrągły")]
        okragly = 2,

        /// <summary>
        /// prostokątny
        /// </summary>
        [EnumAttribute("prostokatny", "p", "prostokątny", "Prostokątny")]
        prostokatny = 3,

        /// <summary>
        /// owalny
        /// </summary>
        [EnumAttribute("owalny", "w", "owalny", "Owalny")]
        owalny = 4,

        /// <summary>
        /// inny
        /// </summary>
        [EnumAttribute("inny", "i", "inny", "Inny")]
        inny = 5,
    }

    /// <summary>
    /// Materiał z którego zbudowano obudowę przewodu. PrzewodKanalizacyjny, PrzewodciepNaziemnyKominowySopelUnosny, PrzewodSieciElektroenergetycznej, PrzewodSieciKanalizacyjnej, PrzewodSieciTelekomunikacyjnej
    /// </summary>
    public enum GES_Obudowa
    {
        /// <summary>
        /// kanalizacja kablowa
        /// </summary>
        [EnumAttribute("kanalizacjaKablowa", "k", "kanalizacja kablowa", "Kanalizacja kablowa")]
        kanalizacjaKablowa = 1,

        /// <summary>
        /// kanał ciepłowniczy
        /// </summary>
        [EnumAttribute("kanalCieplowniczy", "c", "kanał ciepłowniczy", "Kanał ciepłowniczy")]
        kanalCieplowniczy = 2,

        /// <summary>
        /// rura ochronna
        /// </summary>
        [EnumAttribute("ruraOchronna", "r", "rura ochronna", "Rura ochronna")]
        ruraOchronna = 3,

        /// <summary>
        /// inna
        /// </summary>
        [EnumAttribute("inna", "i", "inna", "Inna obudowa przewodu")]
        inna = 4,

        /// <summary>
        /// kanał technologiczny
        /// </summary>
        [EnumAttribute("kanalTechnologiczny", "kt", "kanał technologiczny", "Kanał technologiczny")]
        kanalTechnologiczny = 5,

        /// <summary>
        /// rurociąg telekomunikacyjny
        /// </summary>
        [EnumAttribute("rurociagTelekomunikacyjny", "rt", "rurociąg telekomunikacyjny", "Rurociąg telekomunikacyjny")]
        rurociagTelekomunikacyjny = 6,
    }

    /// <summary>
    /// Określenie przebiegu przewodu w stosunku do poziomu gruntu. Przewod
    /// </summary>
    public enum GES_Przebieg
    {
        /// <summary>
        /// nadziemny
        /// </summary>
        [EnumAttribute("nadziemny", "n", "nadziemny", "Nadziemny")]
        nadziemny = 1,

        /// <summary>
        /// naziemny
        /// </summary>
        [EnumAttribute("naziemny", "z", "naziemny", "Naziemny")]
        naziemny = 2,

        /// <summary>
        /// podziemny
        /// </summary>
        [EnumAttribute("podziemny", "p", "podziemny", "Podziemny")]
        podziemny = 3,
    }

    /// <summary>
    /// Określenie typu podziemnej budowli sieciowej. BudowlaKanalizacji, BudowlaPodziemnaToTunelTunelowy, PodziemnaBudowla
    /// </summary>
    public enum GES_RodzBud
    {
        /// <summary>
        /// komora podziemna
        /// </summary>
        [EnumAttribute("komoraPodziemna", "k", "komora podziemna", "Komora podziemna")]
        komoraPodziemna = 1,

        /// <summary>
        /// osadnik
        /// </summary>
        [EnumAttribute("osadnik", "o", "osadnik", "Osadnik")]
        osadnik = 2,

        /// <summary>
        /// przejście podziemne
        /// </summary>
        [EnumAttribute("przejsciePodziemne", "pp", "przejście podziemne", "Przejście podziemne")]
        przejsciePodziemne = 3,

        /// <summary>
        /// tunel drogowy
        /// </summary>
        [EnumAttribute("tunelDrogowy", "td", "tunel drogowy", "Tunel drogowy")]
        tunelDrogowy = 4,

        /// <summary>
        /// tunel kolejowy
        /// </summary>
        [EnumAttribute("tunelKolejowy", "tk", "tunel kolejowy", "Tunel kolejowy")]
        tunelKolejowy = 5,

        /// <summary>
        /// tunel metra
        /// </summary>
        [EnumAttribute("tunelMetra", "tm", "tunel metra", "Tunel metra")]
        tunelMetra = 6,

        /// <summary>
        /// tunel tramwajowy
        /// </summary>
        [EnumAttribute("tunelTramwajowy", "tt", "tunel tramwajowy", "tunel tramwajowy")]
        tunelTramwajowy = 7,

        /// <summary>
        /// inna
        /// </summary>
        [EnumAttribute("inna", "i", "inna", "Inna budowla podziemna")]
        inna = 8,
    }

    /// <summary>
    /// Rodzaj przewodu. PrzewodciepNaziemnyKominowySopelUnosny
    /// </summary>
    public enum GES_RodzCiep
    {
        /// <summary>
        /// jednoprzewodowy
        /// </summary>
        [EnumAttribute("jednoprzewodowy", "j", "jednoprzewodowy", "Jednoprzewodowy")]
        jednoprzewodowy = 1,

        /// <summary>
        /// dwuprzewodowy
        /// </summary>
        [EnumAttribute("dwuprzewodowy", "f", "dwuprzewodowy", "Dwuprzewodowy")]
        dwuprzewodowy = 2,

        /// <summary>
        /// trójprzewodowy
        /// </summary>
        [EnumAttribute("trojprzewodowy", "t", "trójprzewodowy", "Trójprzewodowy")]
        trojprzewodowy = 3,

        /// <summary>
        /// czteroprzewodowy
        /// </summary>
        [EnumAttribute("czteroprzewodowy", "c", "czteroprzewodowy", "Czteroprzewodowy")]
        czteroprzewodowy = 4,

        /// <summary>
        /// wieloprzewodowy
        /// </summary>
        [EnumAttribute("wieloprzewodowy", "w", "wieloprzewodowy", "Wieloprzewodowy")]
        wieloprzewodowy = 5,
    }

    /// <summary>
    /// Określenie typu przewodu o przewodowej sieci uzbrojenia terenu. Przewod
    /// </summary>
    public enum GES_RodzPrzewodu
    {
        /// <summary>
        /// rurowy
        /// </summary>
        [EnumAttribute("rurowy", "r", "rurowy", "Rurowy")]
        rurowy = 1,

        /// <summary>
        /// kabel
        /// </summary>
        [EnumAttribute("kabel", "k", "kabel", "Kabel")]
        kabel = 2,

        /// <summary>
        /// światłowód
        /// </summary>
        [EnumAttribute("swiatlowod", "s", "światłowod", "Światłowod")]
        swiatlowod = 3,

        /// <summary>
        /// inny
        /// </summary>
        [EnumAttribute("inny", "i", "inny", "Inny przewód")]
        inny = 4,
    }

    /// <summary>
    /// Określenie rodzaju sieci uzbrojenia terenu, do której należy przewód. Przewod
    /// </summary>
    public enum GES_RodzSieci
    {
        /// <summary>
        /// benzynowy
        /// </summary>
        [EnumAttribute("benzynowy", "b", "benzynowy", "Benzynowy")]
        benzynowy = 1,

        /// <summary>
        /// ciepłowniczy
        /// </summary>
        [EnumAttribute("cieplowniczy", "c", "ciepłowniczy", "Ciepłowniczy")]
        cieplowniczy = 2,

        /// <summary>
        /// elektroenergetyczny
        /// </summary>
        [EnumAttribute("elektroenergetyczny", "e", "elektroenergetyczny", "Elektroenergetyczny")]
        elektroenergetyczny = 3,

        /// <summary>
        /// gazowy
        /// </summary>
        [EnumAttribute("gazowy", "g", "gazowy", "Gazowy")]
        gazowy = 4,

        /// <summary>
        /// kanalizacyjny
        /// </summary>
        [EnumAttribute("kanalizacyjny", "k", "kanalizacyjny", "Kanalizacyjny")]
        kanalizacyjny = 5,

        /// <summary>
        /// naftowy
        /// </summary>
        [EnumAttribute("naftowy", "n", "naftowy", "Naftowy")]
        naftowy = 6,

        /// <summary>
        /// telekomunikacyjny
        /// </summary>
        [EnumAttribute("telekomunikacyjny", "t", "telekomunikacyjny", "Telekomunikacyjny")]
        telekomunikacyjny = 7,

        /// <summary>
        /// wodociągowy
        /// </summary>
        [EnumAttribute("wodociagowy", "w", "wodociągowy", "Wodociągowy")]
        wodociagowy = 8,

        /// <summary>
        /// niezidentyfikowany
        /// </summary>
        [EnumAttribute("niezidentyfikowany", "z", "niezidentyfikowany", "Niezidentyfikowany")]
        niezidentyfikowany = 9,

        /// <summary>
        /// inny
        /// </summary>
        [EnumAttribute("inny", "i", "inny", "Inny")]
        inny = 10,
    }

    /// <summary>
    /// Określenie typu konstrukcji: słup, maszt, wieża. Slup
    /// </summary>
    public enum GES_RodzSlup
    {
        /// <summary>
        /// latarnia
        /// </summary>
        [EnumAttribute("latarnia", "l", "latarnia", "Latarnia")]
        latarnia = 1,

        /// <summary>
        /// maszt oświetleniowy
        /// </summary>
        [EnumAttribute("masztOswietleniowy", "o", "maszt oświetleniowy", "Maszt oświetleniowy")]
        masztOswietleniowy = 2,

        /// <summary>
        /// maszt telekomunikacyjny
        /// </summary>
        [EnumAttribute("masztTelekomunikacyjny", "t", "maszt telekomunikacyjny", "Maszt telekomunikacyjny")]
        masztTelekomunikacyjny = 3,

        /// <summary>
        /// słup
        /// </summary>
        [EnumAttribute("slup", "s", "słup", "Słup")]
        slup = 4,

        /// <summary>
        /// słup łączony
        /// </summary>
        [EnumAttribute("slupLaczony", "sp", "słup łączony", "Słup łączony")]
        slupLaczony = 5,

        /// <summary>
        /// słup kratowy
        /// </summary>
        [EnumAttribute("slupKratowy", "sk", "słup kratowy", "Słup kratowy")]
        slupKratowy = 6,

        /// <summary>
        /// słup trakcji kolejowej
        /// </summary>
        [EnumAttribute("slupTrakcjiKolejowej", "tk", "słup trakcji kolejowej", "Słup trakcji kolejowej")]
        slupTrakcjiKolejowej = 7,

        /// <summary>
        /// słup trakcji tramwajowej
        /// </summary>
        [EnumAttribute("slupTrakcjiTramwajowej", "tt", "słup trakcji tramwajowej", "Słup trakcji tramwajowej")]
        slupTrakcjiTramwajowej = 8,

        /// <summary>
        /// słup trakcji trolejbusowej
        /// </summary>
        [EnumAttribute("slupTrakcjiTrolejbusowej", "tb", "słup trakcji trolejbusowej", "Słup trakcji trolejbusowej")]
        slupTrakcjiTrolejbusowej = 9,

        /// <summary>
        /// turbina wiatrowa
        /// </summary>
        [EnumAttribute("turbinaWiatrowa", "tw", "turbina wiatrowa", "Turbina wiatrowa")]
        turbinaWiatrowa = 10,

        /// <summary>
        /// wieża telekomunikacyjna
        /// </summary>
        [EnumAttribute("wiezaTelekomunikacyjna", "w", "wieża telekomunikacyjna", "Wieża telekomunikacyjna")]
        wiezaTelekomunikacyjna = 11,

        /// <summary>
        /// inny
        /// </summary>
        [EnumAttribute("inny", "i", "inny", "Inny maszt")]
        inny = 12,
    }

    /// <summary>
    /// Rodzaj sieci ciepłowniczej. PrzewodciepNaziemnyKominowySopelUnosny
    /// </summary>
    public enum GES_TypCiep
    {
        /// <summary>
        /// wysoki parametr - wodny
        /// </summary>
        [EnumAttribute("wysokiParametr", "w", "wysoki parametr - wodny", "Wysoki parametr")]
        wysokiParametr = 1,

        /// <summary>
        /// niski parametr - wodny
        /// </summary>
        [EnumAttribute("niskiParametr", "n", "niski parametr - wodny", "Niski parametr")]
        niskiParametr = 2,
    }

    /// <summary>
    /// Rodzaj sieci elektroenergetycznej. PrzewodSieciElektroenergetycznej
    /// </summary>
    public enum GES_TypElektr
    {
        /// <summary>
        /// najwyższego napięcia
        /// </summary>
        [EnumAttribute("najwyzszegoNapiecia", "WW", "najwyższego napięcia", "Najwyższego napięcia. (od 145kV do 750kV włącznie)")]
        najwyzszegoNapiecia = 1,

        /// <summary>
        /// wysokiego napięcia
        /// </summary>
        [EnumAttribute("wysokiegoNapiecia", "W", "wysokiego napięcia", "Wysokiego napięcia. (od 45kV do 145kV włącznie)")]
        wysokiegoNapiecia = 2,

        /// <summary>
        /// średniego napięcia
        /// </summary>
        [EnumAttribute("sredniegoNapiecia", "S", "średniego napięcia", "Średniego napięcia. (od 1kV do 45kV włącznie)")]
        sredniegoNapiecia = 3,

        /// <summary>
        /// niskiego napięcia
        /// </summary>
        [EnumAttribute("niskiegoNapiecia", "N", "niskiego napięcia", "Niskiego napięcia. (od 0, 4kV włącznie do 1kV włącznie)")]
        niskiegoNapiecia = 4,
    }

    /// <summary>
    /// Rodzaj sieci gazowej. PrzewodSieciGazowej
    /// </summary>
    public enum GES_TypGaz
    {
        /// <summary>
        /// wysokiego ciśnienia
        /// </summary>
        [EnumAttribute("wysokiegoCisnienia", "w", "wysokiego ciśnienia", "Wysokiego ciśnienia. (powyżej 1, 6 MPa).")]
        wysokiegoCisnienia = 1,

        /// <summary>
        /// podwyższonego średniego ciśnienia
        /// </summary>
        [EnumAttribute("podwyzszonegoSredniegoCisnienia", "p", "podwyższonego średniego ciśnienia", "Podwyższonego średniego ciśnienia. (powyżej 0, 5 kPa do 1, 6 MPa włącznie)")]
        podwyzszonegoSredniegoCisnienia = 2,

        /// <summary>
        /// średniego ciśnienia
        /// </summary>
        [EnumAttribute("sredniegoCisnienia", "s", "średniego ciśnienia", "Średniego ciśnienia. (powyżej 10, 0 kPa do 0, 5 MPa włącznie)")]
        sredniegoCisnienia = 3,

        /// <summary>
        /// niskiego ciśnienia
        /// </summary>
        [EnumAttribute("niskiegoCisnienia", "n", "niskiego ciśnienia", "Niskiego ciśnienia. (do 10, 0 kPa włącznie)")]
        niskiegoCisnienia = 4,
    }

    /// <summary>
    /// Określenie typu kanalizacji. PrzewodSieciKanalizacyjnej
    /// </summary>
    public enum GES_TypKanal
    {
        /// <summary>
        /// deszczowy
        /// </summary>
        [EnumAttribute("deszczowy", "d", "deszczowy", "Deszczowy")]
        deszczowy = 1,

        /// <summary>
        /// lokalny
        /// </summary>
        [EnumAttribute("lokalny", "l", "lokalny", "Przewód kanalizacyjny nie podłączony do sieci ogólnospławnej lub deszczowej")]
        lokalny = 2,

        /// <summary>
        /// ogólnospławny
        /// </summary>
        [EnumAttribute("ogolnosplawny", "o", "ogólnospławny", "Ogólnospławny")]
        ogolnosplawny = 3,

        /// <summary>
        /// przemysłowy
        /// </summary>
        [EnumAttribute("przemyslowy", "p", "przemysłowy", "Przemysłowy")]
        przemyslowy = 4,

        /// <summary>
        /// sanitarny
        /// </summary>
        [EnumAttribute("sanitarny", "s", "sanitarny", "Sanitarny")]
        sanitarny = 5,
    }

    /// <summary>
    /// Określenie typu wodociągu. OsWodociagowa
    /// </summary>
    public enum GES_TypWodoc
    {
        /// <summary>
        /// ogólny
        /// </summary>
        [EnumAttribute("ogolny", "o", "ogólny", "Ogólny")]
        ogolny = 1,

        /// <summary>
        /// lokalny
        /// </summary>
        [EnumAttribute("lokalny", "l", "lokalny", "Lokalny")]
        lokalny = 2,
    }
}
