using System;

namespace GMLLib.AD_MUiA
{
    #region AD_MUiA

    /// <summary>
    /// Element budynku reprezentujący punkt adresowy
    /// </summary>    
    public enum AD_ElementBudynkuReprezentujacyPunktAdresowy
    {
        /// <summary>
        /// Przybliżony środek ściany budynku zwróconej do ulicy lub placu
        /// </summary>
        [Enum("srodekScianyBudynku", "srodekScianyBudynku", "środek ściany budynku", "Przybliżony środek ściany budynku zwróconej do ulicy lub placu")]
        srodekScianyBudynku = 1,

        /// <summary>
        /// Przybliżony środek wejścia do budynku
        /// </summary>
        [Enum("srodekWejsciaDoBudynku", "srodekWejsciaDoBudynku", "środek wejścia do budynku", "Przybliżony środek wejścia do budynku")]
        srodekWejsciaDoBudynku = 2,

        /// <summary>
        /// Przybliżony środek ciężkości budynku
        /// </summary>
        [Enum("srodekCiezkosciBudynku", "srodekCiezkosciBudynku", "środek ciężkości budynku", "Przybliżony środek ciężkości budynku")]
        srodekCiezkosciBudynku = 3,
    }

    /// <summary>
    /// Rodzaj jednostki pomocniczej
    /// </summary>    
    public enum AD_RodzajJednostkiPomocniczej
    {
        /// <summary>
        /// Sołectwo
        /// </summary>
        [Enum("solectwo", "solectwo", "sołectwo", "Sołectwo")]
        solectwo = 1,

        /// <summary>
        /// Dzielnica
        /// </summary>
        [Enum("dzielnica", "dzielnica", "dzielnica", "Dzielnica")]
        dzielnica = 2,

        /// <summary>
        /// Część miasta lub wsi, której uchwałą rady gminy nadano status jednostki pomocniczej
        /// </summary>
        [Enum("osiedle", "osiedle", "osiedle", "Część miasta lub wsi, której uchwałą rady gminy nadano status jednostki pomocniczej")]
        osiedle = 3,

        /// <summary>
        /// Inny rodzaj jednostki pomocniczej
        /// </summary>
        [Enum("inny", "inny", "inny", "Inny rodzaj jednostki pomocniczej")]
        inny = 4,
    }

    /// <summary>
    /// Rodzaj jednostki osadniczej
    /// </summary>    
    public enum AD_RodzajMiejscowosciKod
    {
        /// <summary>
        /// Rodzaj osady leśnej, zabudowanej budynkami pełniącymi funkcję mieszkań służbowych dla pracowników służby leśnej - leśniczych
        /// </summary>
        [Enum("lesniczowka", "lesniczowka", "leśniczówka", "Rodzaj osady leśnej, zabudowanej budynkami pełniącymi funkcję mieszkań służbowych dla pracowników służby leśnej - leśniczych")]
        lesniczowka = 1,

        /// <summary>
        /// Rodzaj osady leśnej, zabudowanej budynkami pełniącymi funkcję mieszkań służbowych dla pracowników służby leśnej  - podleśniczych, gajowych
        /// </summary>
        [Enum("gajowka", "gajowka", "gajówka", "Rodzaj osady leśnej, zabudowanej budynkami pełniącymi funkcję mieszkań służbowych dla pracowników służby leśnej  - podleśniczych, gajowych")]
        gajowka = 2,

        /// <summary>
        /// Jednostka osadnicza powstała jako rezultat ekspansji miejscowości poza obszar wcześniej istniejącej zabudowy, w szczególności: kolonia miasta, kolonia wsi; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("kolonia", "kolonia", "kolonia", "Jednostka osadnicza powstała jako rezultat ekspansji miejscowości poza obszar wcześniej istniejącej zabudowy, w szczególności: kolonia miasta, kolonia wsi; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        kolonia = 3,

        /// <summary>
        /// Skupisko kilku gospodarstw położonych poza zabudową wsi stanowiące integralną część wsi; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("przysiolek", "przysiolek", "przysiółek", "Skupisko kilku gospodarstw położonych poza zabudową wsi stanowiące integralną część wsi; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        przysiolek = 4,

        /// <summary>
        /// Zespół mieszkaniowy stanowiący integralną część miasta lub wsi; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("osiedle", "osiedle", "osiedle", "Zespół mieszkaniowy stanowiący integralną część miasta lub wsi; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        osiedle = 5,

        /// <summary>
        /// Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą w młynie; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("osadaMlynska", "osadaMlynska", "osada młyńska", "Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą w młynie; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        osadaMlynska = 6,

        /// <summary>
        /// Niewielka jednostka osadnicza na terenie wiejskim powstała w związku z usytuowaniem leśniczówki, gajówki lub zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą w gospodarstwie leśnym; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("osadaLesna", "osadaLesna", "osada leśna", "Niewielka jednostka osadnicza na terenie wiejskim powstała w związku z usytuowaniem leśniczówki, gajówki lub zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą w gospodarstwie leśnym; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        osadaLesna = 7,

        /// <summary>
        /// Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność trudniącą się rybołówstwem; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("osadaRybacka", "osadaRybacka", "osada rybacka", "Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność trudniącą się rybołówstwem; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        osadaRybacka = 8,

        /// <summary>
        /// Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą na kolei; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("osadaKolejowa", "osadaKolejowa", "osada kolejowa", "Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą na kolei; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        osadaKolejowa = 9,

        /// <summary>
        /// Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą w młynie; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("osadaPoBylymPGR", "osadaPoBylymPGR", "osada po byłym państwowym gospodarstwie rolnym", "Niewielka jednostka osadnicza na terenie wiejskim zamieszkana w przeszłości lub obecnie przez ludność związaną z pracą w młynie; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        osadaPoBylymPGR = 10,

        /// <summary>
        /// Niewielka jednostka osadnicza na terenie wiejskim o odmiennym (wyróżniającym się) charakterze zabudowy albo zamieszkana przez ludność związaną z miejscem lub rodzajem pracy, innymi niż wyżej wymienione; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("osada", "osada", "osada", "Niewielka jednostka osadnicza na terenie wiejskim o odmiennym (wyróżniającym się) charakterze zabudowy albo zamieszkana przez ludność związaną z miejscem lub rodzajem pracy, innymi niż wyżej wymienione; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        osada = 11,

        /// <summary>
        /// Jednostka osadnicza o przewadze zwartej zabudowy i funkcjach nierolniczych posiadająca prawa miejskie bądź status miasta nadany w trybie określonym odrębnymi przepisami; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("miasto", "miasto", "miasto", "Jednostka osadnicza o przewadze zwartej zabudowy i funkcjach nierolniczych posiadająca prawa miejskie bądź status miasta nadany w trybie określonym odrębnymi przepisami; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        miasto = 12,

        /// <summary>
        /// Jednostka osadnicza o zwartej lub rozproszonej zabudowie i istniejących funkcjach rolniczych lub związanych z nimi usługowych lub turystycznych, nieposiadająca praw miejskich lub statusu miasta; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych
        /// </summary>
        [Enum("wies", "wies", "wieś", "Jednostka osadnicza o zwartej lub rozproszonej zabudowie i istniejących funkcjach rolniczych lub związanych z nimi usługowych lub turystycznych, nieposiadająca praw miejskich lub statusu miasta; źródło: ustawa z dnia 29 sierpnia 2003 r. o urzędowych nazwach miejscowości i obiektów fizjograficznych")]
        wies = 13,

        /// <summary>
        /// Inny rodzaj miejscowości
        /// </summary>
        [Enum("inny", "inny", "inny", "Inny rodzaj miejscowości")]
        inny = 14,
    }

    /// <summary>
    /// Status budynku punktu adresowego
    /// </summary>    
    public enum AD_StatusBudynkuPunktuAdresowegoKod
    {
        /// <summary>
        /// Istnieje budynek, dla którego wyznaczono punkt adresowy
        /// </summary>
        [Enum("istniejacy", "istniejacy", "istniejący", "Istnieje budynek, dla którego wyznaczono punkt adresowy")]
        istniejacy = 1,

        /// <summary>
        /// Na nieruchomości, dla której wyznaczono punkt adresowy, nie istnieje budynek
        /// </summary>
        [Enum("prognozowany", "prognozowany", "prognozowany", "Na nieruchomości, dla której wyznaczono punkt adresowy, nie istnieje budynek")]
        prognozowany = 2,

        /// <summary>
        /// Punkt adresowy wyznaczony dla budynku będącego w budowie
        /// </summary>
        [Enum("wTrakcieBudowy", "wTrakcieBudowy", "w trakcie budowy", "Punkt adresowy wyznaczony dla budynku będącego w budowie")]
        wTrakcieBudowy = 3,
    }

    /// <summary>
    /// Typ ulicy
    /// </summary>    
    public enum AD_TypUlicyKod
    {
        /// <summary>
        /// Droga wytyczona i zbudowana na obszarze zurbanizowanym
        /// </summary>
        [Enum("ulica", "ulica", "ulica", "Droga wytyczona i zbudowana na obszarze zurbanizowanym")]
        ulica = 1,

        /// <summary>
        /// Wolna, niezabudowana przestrzeń miejska, zwykle w kształcie wieloboku, ograniczona zabudową, ulicami, zielenią, przeważnie wyłączona z ruchu pojazdów
        /// </summary>
        [Enum("plac", "plac", "plac", "Wolna, niezabudowana przestrzeń miejska, zwykle w kształcie wieloboku, ograniczona zabudową, ulicami, zielenią, przeważnie wyłączona z ruchu pojazdów")]
        plac = 2,

        /// <summary>
        /// Część miasta, wsi lub osady, dla której utworzono odrębny spójny zbiór numerów porządkowych nieprzyporządkowanych do żadnej ulicy ani placu
        /// </summary>
        [Enum("osiedle", "osiedle", "osiedle", "Część miasta, wsi lub osady, dla której utworzono odrębny spójny zbiór numerów porządkowych nieprzyporządkowanych do żadnej ulicy ani placu")]
        osiedle = 3,


        /// <summary>
        /// Rondo wytyczone i zbudowane na obszarze zurbanizowanym
        /// </summary>
        [Enum("rondo", "rondo", "rondo", "Rondo wytyczone i zbudowane na obszarze zurbanizowanym")]
        rondo = 4,

        /// <summary>
        /// Inny typ ulicy
        /// </summary>
        [Enum("inny", "inny", "inny", "Inny typ ulicy")]
        inny = 5,
    }

    /// <summary>
    /// Usytuowanie budynku
    /// </summary>    
    public enum AD_UsytuowanieBudynku
    {
        /// <summary>
        /// Budynek naziemny
        /// </summary>
        [Enum("budynekNaziemny", "budynekNaziemny", "budynek naziemny", "Budynek naziemny")]
        budynekNaziemny = 1,

        /// <summary>
        /// Budynek podziemny
        /// </summary>
        [Enum("budynekPodziemny", "budynekPodziemny", "budynek podziemny", "Budynek podziemny")]
        budynekPodziemny = 2,
    }

    #endregion
}
