namespace GMLLib.EGiB.PodstawaPrawna
{
    /// <summary>
    /// Słownik podgrup rejestrowych. PodstawaPrawna
    /// </summary>
    public enum EGB_PodgrupaRej
    {
        /// <summary>
        /// Agencja Nieruchomości Rolnych
        /// </summary>
        [EnumAttribute("agencjaNieruchomRolnych", "1.1", " Agencja Nieruchomości Rolnych")]
        agencjaNieruchomRolnych = 1,

        /// <summary>
        /// Państwowe Gospodarstwo Leśne Lasy Państwowe
        /// </summary>
        [EnumAttribute("lasPanstwowy", "1.2", "Państwowe Gospodarstwo Leśne Lasy Państwowe")]
        lasPanstwowy = 2,

        /// <summary>
        /// Państwowe jednostki organizacyjne nieposiadające osobowości prawnej
        /// </summary>
        [EnumAttribute("panstwowaJednOrganizacyjnaNiePosiadajacaOsobowosciPrawnej", "1.3", "Państwowe jednostki organizacyjne nieposiadające osobowości prawnej")]
        panstwowaJednOrganizacyjnaNiePosiadajacaOsobowosciPrawnej = 3,

        /// <summary>
        /// Organy administracji publicznej gospodarujące zasobem nieruchomości Skarbu Państwa
        /// </summary>
        [EnumAttribute("organAdmPubGospodarujacyGruntamiSP", "1.4", "Organy administracji publicznej gospodarujące zasobem nieruchomości Skarbu Państwa")]
        organAdmPubGospodarujacyGruntamiSP = 4,

        /// <summary>
        /// Agencja Mienia Wojskowego
        /// </summary>
        [EnumAttribute("agencjaMieniaWojsk", "1.5", "Agencja Mienia Wojskowego")]
        agencjaMieniaWojsk = 5,

        /// <summary>
        /// Wojskowa Agencja Mieszkaniowa
        /// </summary>
        [EnumAttribute("wojskAgencjaMieszk", "1.6", "Wojskowa Agencja Mieszkaniowa")]
        wojskAgencjaMieszk = 6,

        /// <summary>
        /// Organy, które gospodarują gruntami Skarbu Państwa pokrytymi wodami powierzchniowymi
        /// </summary>
        [EnumAttribute("organGospodarujacyGruntamiSPPodWodami", "1.7", "Organy, które gospodarują gruntami Skarbu Państwa pokrytymi wodami powierzchniowymi")]
        organGospodarujacyGruntamiSPPodWodami = 7,

        /// <summary>
        /// Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg krajowych
        /// </summary>
        [EnumAttribute("organJednOrganizZadaniaZarzadcyDrogKraj", "1.8", "Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg krajowych")]
        organJednOrganizZadaniaZarzadcyDrogKraj = 8,

        /// <summary>
        /// Osoby fizyczne – użytkownicy wieczyści gruntów Skarbu Państwa
        /// </summary>
        [EnumAttribute("osobaFizUzytkownikWieczSP", "2.1", "Osoby fizyczne – użytkownicy wieczyści gruntów Skarbu Państwa")]
        osobaFizUzytkownikWieczSP = 9,

        /// <summary>
        /// Państwowe osoby prawne - użytkownicy wieczyści gruntów Skarbu Państwa
        /// </summary>
        [EnumAttribute("panstwowaOsobaPrawnaUzytkownikWieczSP", "2.2", "Państwowe osoby prawne - użytkownicy wieczyści gruntów Skarbu Państwa")]
        panstwowaOsobaPrawnaUzytkownikWieczSP = 10,

        /// <summary>
        /// Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów Skarbu Państwa
        /// </summary>
        [EnumAttribute("spoldzMieszkanUzytkownikWieczSP", "2.3", "Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów Skarbu Państwa")]
        spoldzMieszkanUzytkownikWieczSP = 11,

        /// <summary>
        /// Inne osoby - użytkownicy wieczyści gruntów Skarbu Państwa, z wyłączeniem osób fizycznych,  państwowych osób prawnych, spółdzielni mieszkaniowych oraz jednostek samorządu terytorialnego
        /// </summary>
        [EnumAttribute("innaOsobaUzytkownikWieczSP", "2.4", "Inne osoby - użytkownicy wieczyści gruntów Skarbu Państwa, z wyłączeniem osób fizycznych,  państwowych osób prawnych, spółdzielni mieszkaniowych oraz jednostek samorządu terytorialnego ")]
        innaOsobaUzytkownikWieczSP = 12,

        /// <summary>
        /// Organy gmin gospodarujące gminnymi zasobami nieruchomości
        /// </summary>
        [EnumAttribute("organGminyGospodarujacyGminnymZasobem", "4.1", "Organy gmin gospodarujące gminnymi zasobami nieruchomości")]
        organGminyGospodarujacyGminnymZasobem = 13,

        /// <summary>
        /// Jednostki organizacyjne gmin i związków międzygminnych
        /// </summary>
        [EnumAttribute("jednOrganGminy", "4.2", "Jednostki organizacyjne gmin i związków międzygminnych")]
        jednOrganGminy = 14,

        /// <summary>
        /// Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg gminnych
        /// </summary>
        [EnumAttribute("organJednOrganizZadaniaZarzadcyDrogGminnych", "4.3", "Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg gminnych")]
        organJednOrganizZadaniaZarzadcyDrogGminnych = 15,

        /// <summary>
        /// Osoby fizyczne – użytkownicy wieczyści gruntów gmin
        /// </summary>
        [EnumAttribute("osobaFizUzytkownikWieczGruntowGminy", "5.1", "Osoby fizyczne – użytkownicy wieczyści gruntów gmin")]
        osobaFizUzytkownikWieczGruntowGminy = 16,

        /// <summary>
        /// Gminne osoby prawne - użytkownicy wieczyści gruntów gmin
        /// </summary>
        [EnumAttribute("gminnaOsobaPrawnaUzytkownikWieczGruntowGminn", "5.2", "Gminne osoby prawne - użytkownicy wieczyści gruntów gmin")]
        gminnaOsobaPrawnaUzytkownikWieczGruntowGminn = 17,

        /// <summary>
        /// Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów gmin
        /// </summary>
        [EnumAttribute("spoldzMieszkUzytkownikWieczGruntowGmin", "5.3", "Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów gmin")]
        spoldzMieszkUzytkownikWieczGruntowGmin = 18,

        /// <summary>
        /// Inne osoby - użytkownicy wieczyści gruntów gmin, z wyłączeniem Skarbu Państwa, osób fizycznych, gminnych osób prawnych oraz spółdzielni mieszkaniowych
        /// </summary>
        [EnumAttribute("innaOsobaUzytkownikWieczGruntowGmin", "5.4", "Inne osoby - użytkownicy wieczyści gruntów gmin, z wyłączeniem Skarbu Państwa, osób fizycznych, gminnych osób prawnych oraz spółdzielni mieszkaniowych")]
        innaOsobaUzytkownikWieczGruntowGmin = 19,

        /// <summary>
        /// Gminne osoby prawne
        /// </summary>
        [EnumAttribute("gminnaOsobaPrawna", "6.1", "Gminne osoby prawne")]
        gminnaOsobaPrawna = 20,

        /// <summary>
        /// Powiatowe osoby prawne
        /// </summary>
        [EnumAttribute("powiatowaOsobaPrawna", "6.2", "Powiatowe osoby prawne")]
        powiatowaOsobaPrawna = 21,

        /// <summary>
        /// Wojewódzkie osoby prawne
        /// </summary>
        [EnumAttribute("wojewodzkaOsobaPrawna", "6.3", "Wojewódzkie osoby prawne")]
        wojewodzkaOsobaPrawna = 22,

        /// <summary>
        /// Osoby fizyczne - właściciele i władający gruntami wchodzącymi w skład gospodarstw rolnych
        /// </summary>
        [EnumAttribute("wlascicielWladajacyGruntemGospodarstwaRolnego", "7.1", "Osoby fizyczne - właściciele i władający gruntami wchodzącymi w skład gospodarstw rolnych")]
        wlascicielWladajacyGruntemGospodarstwaRolnego = 23,

        /// <summary>
        /// Osoby fizyczne - właściciele i władający gruntami niewchodzącymi w skład gospodarstw rolnych
        /// </summary>
        [EnumAttribute("wlascicielWladajacyGruntem", "7.2", "Osoby fizyczne - właściciele i władający gruntami niewchodzącymi w skład gospodarstw rolnych")]
        wlascicielWladajacyGruntem = 24,

        /// <summary>
        /// Rolnicze spółdzielnie produkcyjne
        /// </summary>
        [EnumAttribute("rolniczaSpoldzielniaProdukcyjna", "8.1", "Rolnicze spółdzielnie produkcyjne")]
        rolniczaSpoldzielniaProdukcyjna = 25,

        /// <summary>
        /// Spółdzielnie mieszkaniowe
        /// </summary>
        [EnumAttribute("spoldzielniaMieszkaniowa", "8.2", "Spółdzielnie mieszkaniowe")]
        spoldzielniaMieszkaniowa = 26,

        /// <summary>
        /// Inne spółdzielnie
        /// </summary>
        [EnumAttribute("innaSpoldzielnia", "8.3", "Inne spółdzielnie")]
        innaSpoldzielnia = 27,

        /// <summary>
        /// Organy powiatów gospodarujące powiatowymi zasobami nieruchomości
        /// </summary>
        [EnumAttribute("organPowiatuGospodarujacyZasobemPowiatu", "11.1", "Organy powiatów gospodarujące powiatowymi zasobami nieruchomości")]
        organPowiatuGospodarujacyZasobemPowiatu = 28,

        /// <summary>
        /// Jednostki organizacyjne powiatów i związków powiatów
        /// </summary>
        [EnumAttribute("jednOrganizacyjnaPowiatu", "11.2", "Jednostki organizacyjne powiatów i związków powiatów")]
        jednOrganizacyjnaPowiatu = 29,

        /// <summary>
        /// Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg powiatowych
        /// </summary>
        [EnumAttribute("organJednOrganizZadaniaZarzadcyDrogPowiatowych", "11.3", "Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg powiatowych")]
        organJednOrganizZadaniaZarzadcyDrogPowiatowych = 30,

        /// <summary>
        /// Osoby fizyczne – użytkownicy wieczyści gruntów powiatów
        /// </summary>
        [EnumAttribute("osobaFizUzytkownikWieczGruntowPowiatow", "12.1", "Osoby fizyczne – użytkownicy wieczyści gruntów powiatów")]
        osobaFizUzytkownikWieczGruntowPowiatow = 31,

        /// <summary>
        /// Powiatowe osoby prawne - użytkownicy wieczyści gruntów powiatów
        /// </summary>
        [EnumAttribute("powiatowaOsobaPrawnaUzytkownikWieczGruntowPowiatow", "12.2", "Powiatowe osoby prawne - użytkownicy wieczyści gruntów powiatów")]
        powiatowaOsobaPrawnaUzytkownikWieczGruntowPowiatow = 32,

        /// <summary>
        /// Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów powiatów
        /// </summary>
        [EnumAttribute("spoldzMieszkUzytkownikWieczGruntowPowiatow", "12.3", "Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów powiatów")]
        spoldzMieszkUzytkownikWieczGruntowPowiatow = 33,

        /// <summary>
        /// Inne osoby - użytkownicy wieczyści gruntów powiatów, z wyłączeniem Skarbu Państwa, osób fizycznych, powiatowych osób prawnych oraz spółdzielni mieszkaniowych
        /// </summary>
        [EnumAttribute("innaOsobaUzytkownikWieczGruntowPowiatow", "12.4", "Inne osoby - użytkownicy wieczyści gruntów powiatów, z wyłączeniem Skarbu Państwa, osób fizycznych, powiatowych osób prawnych oraz spółdzielni mieszkaniowych")]
        innaOsobaUzytkownikWieczGruntowPowiatow = 34,

        /// <summary>
        /// Organy województw gospodarujące wojewódzkimi zasobami nieruchomości
        /// </summary>
        [EnumAttribute("organGospodZasobemWojewodzkim", "13.1", "Organy województw gospodarujące wojewódzkimi zasobami nieruchomości")]
        organGospodZasobemWojewodzkim = 35,

        /// <summary>
        /// Jednostki organizacyjne województw
        /// </summary>
        [EnumAttribute("jednOrganizacyjnaWojew", "13.2", "Jednostki organizacyjne województw")]
        jednOrganizacyjnaWojew = 36,

        /// <summary>
        /// Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg wojewódzkich
        /// </summary>
        [EnumAttribute("organIJednOrganizZadaniaZarzadcyDrogWoj", "13.3", "Organy i jednostki organizacyjne, które wykonują zadania zarządcy dróg wojewódzkich")]
        organIJednOrganizZadaniaZarzadcyDrogWoj = 37,

        /// <summary>
        /// Osoby fizyczne – użytkownicy wieczyści gruntów województw
        /// </summary>
        [EnumAttribute("osobaFizUzytkownikWieczGruntowWoj", "14.1", "Osoby fizyczne – użytkownicy wieczyści gruntów województw")]
        osobaFizUzytkownikWieczGruntowWoj = 38,

        /// <summary>
        /// Wojewódzkie osoby prawne - użytkownicy wieczyści gruntów województw
        /// </summary>
        [EnumAttribute("wojewodzkaOsobaPrawnaUzytkownikWieczGruntowWoj", "14.2", "Wojewódzkie osoby prawne - użytkownicy wieczyści gruntów województw")]
        wojewodzkaOsobaPrawnaUzytkownikWieczGruntowWoj = 39,

        /// <summary>
        /// Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów województw
        /// </summary>
        [EnumAttribute("spoldzMieszkUzytkownikWieczGruntowWoj", "14.3", "Spółdzielnie mieszkaniowe - użytkownicy wieczyści gruntów województw")]
        spoldzMieszkUzytkownikWieczGruntowWoj = 40,

        /// <summary>
        /// Inne osoby - użytkownicy wieczyści gruntów województw, z wyłączeniem Skarbu Państwa, osób fizycznych, wojewódzkich osób prawnych oraz spółdzielni mieszkaniowych
        /// </summary>
        [EnumAttribute("innaOsobaUzytkownikWieczGruntowWoj", "14.4", "Inne osoby - użytkownicy wieczyści gruntów województw, z wyłączeniem Skarbu Państwa, osób fizycznych, wojewódzkich osób prawnych oraz spółdzielni mieszkaniowych")]
        innaOsobaUzytkownikWieczGruntowWoj = 41,

        /// <summary>
        /// Spółki handlowe
        /// </summary>
        [EnumAttribute("spolkaHandlowa", "15.1", "Spółki handlowe")]
        spolkaHandlowa = 42,

        /// <summary>
        /// Partie polityczne i stowarzyszenia
        /// </summary>
        [EnumAttribute("partiaPolityczna", "15.2", "Partie polityczne i stowarzyszenia")]
        partiaPolityczna = 43,

        /// <summary>
        /// Inne osoby nie zaliczone do grup rejestrowych 1-14 oraz do podgrup rejestrowych 15.1-15.2
        /// </summary>
        [EnumAttribute("inneOsoby", "15.3", "Inne osoby nie zaliczone do grup rejestrowych 1-14 oraz do podgrup rejestrowych 15.1-15.2")]
        inneOsoby = 44,
    }

    /// <summary>
    /// Słownik rodzajów praw. PodstawaPrawna
    /// </summary>
    public enum EGB_RodzajPrawa
    {
        /// <summary>
        /// własność
        /// </summary>
        [EnumAttribute("wlasnosc", "1", "własność")]
        wlasnosc = 1,

        /// <summary>
        /// władanie na zasadach samoistnego posiadania
        /// </summary>
        [EnumAttribute("wladanieSamoistne", "2", "władanie na zasadach samoistnego posiadania")]
        wladanieSamoistne = 2,

        /// <summary>
        /// udział we wspólnocie gruntowej
        /// </summary>
        [EnumAttribute("udzialWeWspolnocieGruntowej", "3", "udział we wspólnocie gruntowej")]
        udzialWeWspolnocieGruntowej = 3,

        /// <summary>
        /// nieustalone prawo własności oraz nieustalone władanie na zasadach samoistnego posiadania
        /// </summary>
        [EnumAttribute("nieustalonaWlasnosc", "4", "nieustalone prawo własności oraz nieustalone władanie na zasadach samoistnego posiadania")]
        nieustalonaWlasnosc = 4,

        /// <summary>
        /// wspólnota gruntowa
        /// </summary>
        [EnumAttribute("wspolnotaGruntowa", "5", "wspólnota gruntowa")]
        wspolnotaGruntowa = 5,
    }

    /// <summary>
    /// Słownik rodzajów uprawnień. PodstawaPrawna
    /// </summary>
    public enum EGB_RodzajUprawnien
    {
        /// <summary>
        /// wykonywanie prawa własności Skarbu Państwa i innych praw rzeczowych
        /// </summary>
        [EnumAttribute("wykonywaniePrawaWlasnosciSPIInnychPrawRzeczowych", "1", "wykonywanie prawa własności Skarbu Państwa i innych praw rzeczowych")]
        wykonywaniePrawaWlasnosciSPIInnychPrawRzeczowych = 1,

        /// <summary>
        /// gospodarowanie zasobem nieruchomości SP albo gminnym, powiatowym lub wojewódzkim zasobem nieruchomości na zasadach określonych w ustawie z dnia 21 sierpnia 1997r. o gospodarowaniu nieruchomościami
        /// </summary>
        [EnumAttribute("gospodarowanieZasobemNieruchomosciSPLubGmPowWoj", "2", "gospodarowanie zasobem nieruchomości SP albo gminnym, powiatowym lub wojewódzkim zasobem nieruchomości na zasadach określonych w ustawie z dnia 21 sierpnia 1997r. o gospodarowaniu nieruchomościami", "gospodarowanie zasobem nieruchomości SP albo gminnym, powiatowym lub wojewódzkim zasobem nieruchomości na zasadach określonych w ustawie z dnia 21 sierpnia 1997 r. o gospodarowaniu nieruchomościami")]
        gospodarowanieZasobemNieruchomosciSPLubGmPowWoj = 2,

        /// <summary>
        /// gospodarowanie gruntami SP pokrytymi wodami powierzchniowymi
        /// </summary>
        [EnumAttribute("gospodarowanieGruntemSPPokrytymWodamiPowierzchniowymi", "3", "gospodarowanie gruntami SP pokrytymi wodami powierzchniowymi")]
        gospodarowanieGruntemSPPokrytymWodamiPowierzchniowymi = 3,

        /// <summary>
        /// wykonywanie zadań zarządcy dróg publicznych
        /// </summary>
        [EnumAttribute("wykonywanieZadanZarzadcyDrogPub", "4", "wykonywanie zadań zarządcy dróg publicznych")]
        wykonywanieZadanZarzadcyDrogPub = 4,
    }

    /// <summary>
    /// Słownik rodzajów władania. PodstawaPrawna
    /// </summary>
    public enum EGB_RodzajWladania
    {
        /// <summary>
        /// użytkowanie wieczyste
        /// </summary>
        [EnumAttribute("uzytkowanieWieczyste", "1", "użytkowanie wieczyste")]
        uzytkowanieWieczyste = 1,

        /// <summary>
        /// trwały zarząd
        /// </summary>
        [EnumAttribute("trwalyZarzad", "2", "trwały zarząd")]
        trwalyZarzad = 2,

        /// <summary>
        /// zarząd
        /// </summary>
        [EnumAttribute("zarzad", "3", "zarząd")]
        zarzad = 3,

        /// <summary>
        /// użytkowanie
        /// </summary>
        [EnumAttribute("uzytkowanie", "4", "użytkowanie")]
        uzytkowanie = 4,

        /// <summary>
        /// inny rodzaj władania
        /// </summary>
        [EnumAttribute("innyRodzajWladania", "5", "inny rodzaj władania")]
        innyRodzajWladania = 5,
    }

    /// <summary>
    /// Wartości wyróżnienia. PodstawaPrawna
    /// </summary>
    public enum EGB_WyroznienieGospodarstwRolnychLesnych
    {
        /// <summary>
        /// jednostka rejestrowa nie będąca gospodarstwem rolnym lub leśnym
        /// </summary>
        [EnumAttribute("jednostkaRejestrowaNieBedacaGospodarstwemRolnymLubLesnym", "0", "jednostka rejestrowa nie będąca gospodarstwem rolnym lub leśnym")]
        jednostkaRejestrowaNieBedacaGospodarstwemRolnymLubLesnym = 0,

        /// <summary>
        /// jednostka rejestrowa wchodząca w skład gospodarstwa rolnego
        /// </summary>
        [EnumAttribute("jednostkaRejestrowaWchodzacaWSkladGospodarstwaRolnego", "1", "jednostka rejestrowa wchodząca w skład gospodarstwa rolnego")]
        jednostkaRejestrowaWchodzacaWSkladGospodarstwaRolnego = 1,

        /// <summary>
        /// jednostka rejestrowa wchodząca w skład gospodarstwa leśnego
        /// </summary>
        [EnumAttribute("jednostkaRejestrowaWchodzacaWSkladGospodarstwaLesnego", "2", "jednostka rejestrowa wchodząca w skład gospodarstwa leśnego")]
        jednostkaRejestrowaWchodzacaWSkladGospodarstwaLesnego = 2,
    }
}
