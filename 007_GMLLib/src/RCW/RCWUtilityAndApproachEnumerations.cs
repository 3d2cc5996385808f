namespace GMLLib.RCW
{
    /// <summary>Uzbrojenie lokalu</summary>
    /// <remarks>Uwaga: w enumeracji znajdują się punkty podzielone, których wystąpienie w atrybucie niesie taką samą informację jak pozostałe wystąpienia w tym atrybucie. Podzielone punkty są do 
    /// sprawdzenia w oparciu o dołączony słownik pojęć.</remarks>
    public enum RCW_UzbrojenieBudynkuLokalu
    {
        ///<summary>woda sieciowa</summary>        
        [EnumAttribute("wodaSieciowa", "1", "woda Sieciowa", "woda Sieciowa")]
        wodaSieciowa = 1,

        ///<summary>woda (ujęcie/lokalne/studnia)</summary>        
        [EnumAttribute("wodaUjecieLokalneStudnia", "2", "woda Ujecie Lokalne Studnia", "woda Ujecie Lokalne Studnia")]
        wodaUjecieLokalneStudnia = 2,

        ///<summary>energia elektryczna niskiego napięcia</summary>        
        [EnumAttribute("energiaElektrycznaNiskiegoNapiecia", "3", "energia Elektryczna Niskiego Napiecia", "energia Elektryczna Niskiego Napiecia")]
        energiaElektrycznaNiskiegoNapiecia = 3,

        ///<summary>energia elektryczna średniego napięcia</summary>        
        [EnumAttribute("energiaElektrycznaSredniegoNapiecia", "4", "energia Elektryczna Sredniego Napiecia", "energia Elektryczna Sredniego Napiecia")]
        energiaElektrycznaSredniegoNapiecia = 4,

        ///<summary>CO sieciowe</summary>        
        [EnumAttribute("coSieciowe", "5", "CO Sieciowe", "CO Sieciowe")]
        coSieciowe = 5,

        ///<summary>CO lokalne</summary>        
        [EnumAttribute("coLokalne", "6", "CO Lokalne", "CO Lokalne")]
        coLokalne = 6,

        ///<summary>gaz sieciowy</summary>        
        [EnumAttribute("gazSieciowy", "7", "gaz Sieciowy", "gaz Sieciowy")]
        gazSieciowy = 7,

        ///<summary>kanalizacja sanitarna ogólna</summary>        
        [EnumAttribute("kanalizacjaSanitarnaOgolna", "8", "kanalizacja SanitarnaOgolna", "kanalizacja SanitarnaOgolna")]
        kanalizacjaSanitarnaOgolna = 8,

        ///<summary>kanalizacja sanitarna lokalna</summary>        
        [EnumAttribute("kanalizacjaSanitarnaLokalna", "9", "kanalizacja SanitarnaLokalna", "kanalizacja SanitarnaLokalna")]
        kanalizacjaSanitarnaLokalna = 9,

        ///<summary>telefon</summary>        
        [EnumAttribute("telefon", "10", "telefon", "telefon")]
        telefon = 10,

        ///<summary>kanalizacja deszczowa</summary>        
        [EnumAttribute("kanalizacjaDeszczowa", "11", "kanalizacja Deszczowa", "kanalizacja Deszczowa")]
        kanalizacjaDeszczowa = 11,

        ///<summary>tv kablowa</summary>        
        [EnumAttribute("tvKablowa", "12", "tv Kablowa", "tv Kablowa")]
        tvKablowa = 12,

        ///<summary>sieć szerokopasmowa</summary>        
        [EnumAttribute("siecSzerokopasmowa", "13", "siec Szerokopasmowa", "siec Szerokopasmowa")]
        siecSzerokopasmowa = 13,

        ///<summary>brak uzbrojenia</summary>        
        [EnumAttribute("brakUzbrojenia", "14", "brak Uzbrojenia", "brak Uzbrojenia")]
        brakUzbrojenia=14
    }

    /// <summary>Uzbrojenie działki</summary>
    /// <remarks>Uwaga: w enumeracji znajdują się punkty podzielone, których wystąpienie w atrybucie niesie taką samą informację jak pozostałe wystąpienia w tym atrybucie. Podzielone punkty są do 
    /// sprawdzenia w oparciu o dołączony słownik pojęć.</remarks>
    public enum RCW_UzbrojenieDzialki
    {
        ///<summary>siec wodociągowa</summary>        
        [EnumAttribute("siecWodociagowa", "1", "siec Wodociagowa", "siec Wodociagowa")]
        siecWodociagowa = 1,

        ///<summary>lokalne ujecie wody</summary>        
        [EnumAttribute("lokalneUjecieWody", "2", "lokalne UjecieWody", "lokalne UjecieWody")]
        lokalneUjecieWody = 2,

        ///<summary>siec elektroenergetyczna niskiego napięcia</summary>        
        [EnumAttribute("siecElektroenergetycznaNiskiegoNapiecia", "3", "siec Elektroenergetyczna Niskiego Napiecia", "siec Elektroenergetyczna Niskiego Napiecia")]
        siecElektroenergetycznaNiskiegoNapiecia = 3,

        ///<summary>siec elektroenergetyczna średniego napięcia</summary>        
        [EnumAttribute("siecElektroenergetycznaSredniegoNapiecia", "4", "siec Elektroenergetyczna Sredniego Napiecia", "siec Elektroenergetyczna Sredniego Napiecia")]
        siecElektroenergetycznaSredniegoNapiecia = 4,

        ///<summary>siec cieplownicza</summary>        
        [EnumAttribute("siecCieplownicza", "5", "siec Cieplownicza", "siec Cieplownicza")]
        siecCieplownicza = 5,

        ///<summary>siec gazowa</summary>        
        [EnumAttribute("siecGazowa", "6", "siec Gazowa", "siec Gazowa")]
        siecGazowa = 6,

        ///<summary>kanalizacja sanitarna ogólna</summary>        
        [EnumAttribute("kanalizacjaSanitarnaOgolna", "7", "kanalizacja Sanitarna Ogolna", "kanalizacja Sanitarna Ogolna")]
        kanalizacjaSanitarnaOgolna = 7,

        ///<summary>kanalizacja sanitarna lokalna</summary>        
        [EnumAttribute("kanalizacjaSanitarnaLokalna", "8", "kanalizacja Sanitarna Lokalna", "kanalizacja Sanitarna Lokalna")]
        kanalizacjaSanitarnaLokalna = 8,

        ///<summary>siec telefoniczna</summary>        
        [EnumAttribute("siecTelefoniczna", "9", "siec Telefoniczna", "siec Telefoniczna")]
        siecTelefoniczna = 9,

        ///<summary>tv kablowa</summary>        
        [EnumAttribute("tvKablowa", "10", "tv Kablowa", "tv Kablowa")]
        tvKablowa = 10,

        ///<summary>kanalizacja deszczowa</summary>        
        [EnumAttribute("kanalizacjaDeszczowa", "11", "kanalizacja Deszczowa", "kanalizacja Deszczowa")]
        kanalizacjaDeszczowa = 11,

        ///<summary>siec szerokopasmowa</summary>        
        [EnumAttribute("siecSzerokopasmowa", "12", "siec Szerokopasmowa", "siec Szerokopasmowa")]
        siecSzerokopasmowa = 12,

        ///<summary>brak uzbrojenia</summary>        
        [EnumAttribute("brakUzbrojenia", "13", "brak Uzbrojenia", "brak Uzbrojenia")]
        brakUzbrojenia=13
    }

    /// <summary>Zastosowane podejście</summary>
    /// <remarks>Uwaga: w enumeracji znajdują się punkty podzielone, których wystąpienie w atrybucie niesie taką samą informację jak pozostałe wystąpienia w tym atrybucie. Podzielone punkty są do 
    /// sprawdzenia w oparciu o dołączony słownik pojęć.</remarks>
    public enum RCW_ZastosowanePodejscie
    {
        ///<summary>podejście porównawcze</summary>        
        [EnumAttribute("porownawcze", "1", "podejscie porownawcze", "podejscie porownawcze")]
        porownawcze = 1,

        ///<summary>podejście dochodowe</summary>        
        [EnumAttribute("dochodowe", "2", "podejscie dochodowe", "podejscie dochodowe")]
        dochodowe = 2,

        ///<summary>podejście kosztowe</summary>        
        [EnumAttribute("kosztowe", "3", "podejscie kosztowe", "podejscie kosztowe")]
        kosztowe = 3,

        ///<summary>podejście mieszane</summary>        
        [EnumAttribute("mieszane", "4", "podejscie mieszane", "podejscie mieszane")]
        mieszane=4
    }
}
