using System;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// BT_Baza - Elementy bazy danych GEOBAZA, określone w klauzuli 2 załącznika nr 2 do rozporządzenia.
    /// </summary>
    [Flags]
    public enum BT_Baza
    {
        /// <summary>
        /// Flags enum: every member is a distinct power of two, so several databases can be
        /// combined. For example, EGiB | GESUT = 0x0003. Null (0) means no database and must not be
        /// tested with HasFlag, because HasFlag(Null) is always true.
        /// </summary>
        Null = 0x0,

        /// <summary>
        /// Ewidencja gruntów i budynków.
        /// </summary>
        [EnumAttribute("EGiB", "1", "Ewidencja gruntów i budynków", "Ewidencja gruntów i budynków.")]
        EGiB = 0x0001,

        /// <summary>
        /// Geodezyjna ewidencja sieci uzbrojenia terenu.
        /// </summary>
        [EnumAttribute("GESUT", "2", "Geodezyjna ewidencja sieci uzbrojenia terenu", "Geodezyjna ewidencja sieci uzbrojenia terenu.")]
        GESUT = 0x0002,

        /// <summary>
        /// Baza danych numerycznego modelu terenu.
        /// </summary>
        [EnumAttribute("BDNMT", "3", "Baza danych numerycznego modelu terenu", "Baza danych numerycznego modelu terenu.")]
        BDNMT = 0x0004,

        /// <summary>
        /// Baza danych ortofotomapy.
        /// </summary>
        [EnumAttribute("BDOrto", "4", "Baza danych ortofotomapy", "Baza danych ortofotomapy.")]
        BDOrto = 0x0008,

        /// <summary>
        /// Baza danych obiektów topograficznych o szczegółowości 1:10000.
        /// </summary>
        [EnumAttribute("BDOT10k", "5", "Baza danych obiektów topograficznych o szczegółowości 1:10000", "Baza danych obiektów topograficznych o szczegółowości 1:10000.")]
        BDOT10k = 0x0010,

        /// <summary>
        /// The member name drops the hyphen because identifiers cannot contain it. The GML code is
        /// "Z-BDOT10k", taken from the value argument. Its descriptions are empty strings.
        /// </summary>
        [EnumAttribute("Z-BDOT10k", "6", "", "")]
        ZBDOT10k = 0x0020,

        /// <summary>
        /// Baza danych obiektów topograficznych o szczegółowości do 1:500.
        /// </summary>
        [EnumAttribute("BDOT500", "7", "Baza danych obiektów topograficznych o szczegółowości do 1:500", "Baza danych obiektów topograficznych o szczegółowości do 1:500.")]
        BDOT500 = 0x0040,

        /// <summary>
        /// Baza danych szczegółowych osnów geodezyjnych.
        /// </summary>
        [EnumAttribute("BDSOG", "8", "Baza danych szczegółowych osnów geodezyjnych", "Baza danych szczegółowych osnów geodezyjnych.")]
        BDSOG = 0x0080,

        /// <summary>
        /// Baza danych zobrazowań lotniczych i satelitarnych.
        /// </summary>
        [EnumAttribute("BDZLiS", "9", "Baza danych zobrazowań lotniczych i satelitarnych", "Baza danych zobrazowań lotniczych i satelitarnych.")]
        BDZLiS = 0x0100,

        /// <summary>
        /// Państwowy rejestr granic.
        /// </summary>
        [EnumAttribute("PRG", "10", "Państwowy rejestr granic", "Państwowy rejestr granic.")]
        PRG = 0x0200,

        /// <summary>
        /// Państwowy rejestr nazw geograficznych.
        /// </summary>
        [EnumAttribute("PRNG", "11", "Państwowy rejestr nazw geograficznych", "Państwowy rejestr nazw geograficznych.")]
        PRNG = 0x0400,

        /// <summary>
        /// Państwowy rejestr podstawowych osnów geodezyjnych.
        /// </summary>
        [EnumAttribute("PRPOG", "12", "Państwowy rejestr podstawowych osnów geodezyjnych", "Państwowy rejestr podstawowych osnów geodezyjnych.")]
        PRPOG = 0x0800,

        /// <summary>
        /// Rejestr cen i wartości nieruchomości.
        /// </summary>
        [EnumAttribute("RCiWN", "13", "Rejestr cen i wartości nieruchomości", "Rejestr cen i wartości nieruchomości.")]
        RCiWN = 0x1000,

        /// <summary>
        /// Baza danych obiektów ogólnogeograficznych.
        /// </summary>
        [EnumAttribute("BDOO", "14", "Baza danych obiektów ogólnogeograficznych", "Baza danych obiektów ogólnogeograficznych.")]
        BDOO = 0x2000,

        /// <summary>
        /// The shortName numbers 1 to 16 count members in order, while the enum values are bit
        /// positions (0x4000 is bit 14). Converting between them needs the attribute, not a cast.
        /// </summary>
        [EnumAttribute("CRZSIN", "15", "Centralne repozytorium ZSIN", "Centralne repozytorium ZSIN")]
        CRZSIN = 0x4000,

        /// <summary>
        /// 0x8000 is the sixteenth and highest flag used. A new member would take 0x10000, which
        /// still fits in int.
        /// </summary>
        [EnumAttribute("K-GESUT", "16", "Krajowa baza GESUT", "Krajowa baza GESUT")]
        KGESUT = 0x8000,
    }

    /// <summary>
    /// BT_OznCzesciZasobu - Część systemu rozproszonego zarządzania zasobem geodezyjnym i kartograficznym.
    /// </summary>
    public enum BT_OznCzesciZasobu
    {
        /// <summary>
        /// Zasób centralny.
        /// </summary>
        [EnumAttribute("centralny", "C", "centralny", "Zasób centralny.")]
        centralny = 1,

        /// <summary>
        /// Zasób wojewódzki.
        /// </summary>
        [EnumAttribute("wojewodzki", "W", "wojewodzki", "Zasób wojewódzki.")]
        wojewodzki = 2,

        /// <summary>
        /// Zasób powiatowy.
        /// </summary>
        [EnumAttribute("powiatowy", "P", "powiatowy", "Zasób powiatowy.")]
        powiatowy = 3
    }

    /// <summary>
    /// BT_OznaczenieZasobu - Część systemu rozproszonego zarządzania zasobem geodezyjnym i kartograficznym.
    /// </summary>
    public enum BT_OznaczenieZasobu
    {
        /// <summary>
        /// Zasób centralny.
        /// </summary>
        [EnumAttribute("centralny", "C", "centralny", "Zasób centralny.")]
        centralny = 1,

        /// <summary>
        /// Zasób wojewódzki.
        /// </summary>
        [EnumAttribute("wojewodzki", "W", "wojewodzki", "Zasób wojewódzki.")]
        wojewodzki = 2,

        /// <summary>
        /// Zasób powiatowy.
        /// </summary>
        [EnumAttribute("powiatowy", "P", "powiatowy", "Zasób powiatowy.")]
        powiatowy = 3
    }

    /// <summary>
    /// BT_RodzajElementu - Rodzaj tematu. Określony w klauzuli 2 załącznika nr 1 do rozporządzenia.
    /// </summary>
    public enum BT_RodzajElementu
    {
        /// <summary>
        /// Dowody doręczeń zawiadomień i kopie doręczeń wezwań.
        /// </summary>
        [EnumAttribute("dowodyIKopieDoreczen", "1", "dowody i kopie doręczeń", "Dowody doręczeń zawiadomień i kopie doręczeń wezwań.")]
        dowodyIKopieDoreczen = 1,

        /// <summary>
        /// Dziennik pomiarowy.
        /// </summary>
        [EnumAttribute("dziennikPomiaru", "2", "dziennik pomiaru", "Dziennik pomiarowy")]
        dziennikPomiaru = 2,

        /// <summary>
        /// Inny
        /// </summary>
        [EnumAttribute("inny", "3", "inny", "Inny")]
        inny = 3,

        /// <summary>
        /// Protokoły przyjęcia granic, ustalenia granic, wznowienia znaków granicznych, wyznaczenia punktów granicznych, kopie protokołów granicznych.
        /// </summary>
        [EnumAttribute("protokol", "4", "protokół", "rotokoły przyjęcia granic, ustalenia granic, wznowienia znaków granicznych, wyznaczenia punktów granicznych, kopie protokołów granicznych.")]
        protokol = 4,

        /// <summary>
        /// Robocze bazy danych zapisane na nośniku informatycznym zgodne z odpowiednim schematem GML lub zapisane w innym formacie uzgodnionym między wykonawcą prac geodezyjnych lub kartograficznych a organem prowadzącym PZGiK.
        /// </summary>
        [EnumAttribute("roboczaBazaDanych", "5", "robocza baza danych", "Robocze bazy danych zapisane na nośniku informatycznym zgodne z odpowiednim schematem GML lub zapisane w innym formacie uzgodnionym między wykonawcą prac geodezyjnych lub kartograficznych a organem prowadzącym PZGiK.")]
        roboczaBazaDanych = 5,

        /// <summary>
        /// Sprawozdanie techniczne określa cel, zakres rzeczowy i terytorialny wykonywanych prac geodezyjnych lub kartograficznych, wykonawcę oraz opisuje przebieg i rezultaty wykonywanych prac geodezyjnych i kartograficznych.
        /// </summary>
        [EnumAttribute("sprawozdanieTechniczne", "6", "sprawozdanie rechniczne", "Sprawozdanie techniczne określa cel, zakres rzeczowy i terytorialny wykonywanych prac geodezyjnych lub kartograficznych, wykonawcę oraz opisuje przebieg i rezultaty wykonywanych prac geodezyjnych i kartograficznych.")]
        sprawozdanieTechniczne = 6,

        /// <summary>
        /// Szkic pomiarowy lub odbitka mapy.
        /// </summary>
        [EnumAttribute("szkicPomiarowy", "7", "szkic pomiarowy", "Szkic pomiarowy lub odbitka mapy.")]
        szkicPomiarowy = 7
    }

    /// <summary>
    /// BT_UkladGeod - Geodezyjny układ odniesienia.
    /// </summary>
    public enum BT_UkladGeod
    {
        /// <summary>
        /// Geodezyjny układ odniesienia ETRF2000.
        /// </summary>
        [EnumAttribute("ETRF2000", "19", "Geodezyjny układ odniesienia ETRF2000.", "Geodezyjny układ odniesienia ETRF2000.")]
        ETRF2000 = 19,

        /// <summary>
        /// Geodezyjny układ odniesienia ETRF2008.
        /// </summary>
        [EnumAttribute("ETRF2008", "20", "Geodezyjny układ odniesienia ETRF2008.", "Geodezyjny układ odniesienia ETRF2008.")]
        ETRF2008 = 20,

        /// <summary>
        /// Geodezyjny układ odniesienia EUREF89.
        /// </summary>
        [EnumAttribute("EUREF89", "21", "Geodezyjny układ odniesienia EUREF89.", "Geodezyjny układ odniesienia EUREF89.")]
        EUREF89 = 21,

        /// <summary>
        /// Państwowy układ współrzędnych płaskich PUWP1992.
        /// </summary>
        [EnumAttribute("PUWP1992", "22", "Państwowy układ współrzędnych płaskich PUWP1992.", "Państwowy układ współrzędnych płaskich PUWP1992.")]
        PUWP1992 = 22,

        /// <summary>
        /// Państwowy układ współrzędnych płaskich PUWP2000.
        /// </summary>
        [EnumAttribute("PUWP2000", "23", "Państwowy układ współrzędnych płaskich PUWP2000.", "Państwowy układ współrzędnych płaskich PUWP2000.")]
        PUWP2000 = 23,

        /// <summary>
        /// Układ współrzędnych płaskich PUWPBG
        /// </summary>
        [EnumAttribute("PUWPBG", "24", "Układ współrzędnych płaskich PUWPBG", "Układ współrzędnych płaskich PUWPBG")]
        PUWPBG = 24,

        /// <summary>
        /// Układ współrzędnych płaskich UTM.
        /// </summary>
        [EnumAttribute("UTM", "25", "układ współrzędnych płaskich UTM", "układ współrzędnych płaskich UTM")]
        UTM = 25
    }

    /// <summary>
    /// BT_UkladWys - Poziom odniesienia dla wysokości.
    /// </summary>
    public enum BT_UkladWys
    {
        /// <summary>
        /// Poziom odniesienia Amsterdam2000.
        /// </summary>
        [EnumAttribute("Amsterdam2000", "4", "poziom odniesienia Amsterdam2000.", "poziom odniesienia Amsterdam2000.")]
        Amsterdam2000 = 4,

        /// <summary>
        /// Poziom odniesienia Amsterdam55.
        /// </summary>
        [EnumAttribute("Amsterdam55", "5", "poziom odniesienia Amsterdam55.", "poziom odniesienia Amsterdam55.")]
        Amsterdam55 = 5,

        /// <summary>
        /// Poziom odniesienia ETRF2000.
        /// </summary>
        [EnumAttribute("ETRF2000", "6", "poziom odniesienia ETRF2000.", "poziom odniesienia ETRF2000.")]
        ETRF2000 = 6,

        /// <summary>
        /// Poziom odniesienia ETRF2008.
        /// </summary>
        [EnumAttribute("ETRF2008", "7", "poziom odniesienia ETRF2008.", "poziom odniesienia ETRF2008.")]
        ETRF2008 = 7,

        /// <summary>
        /// Poziom odniesienia EUREF89.
        /// </summary>
        [EnumAttribute("EUREF89", "8", "poziom odniesienia EUREF89.", "poziom odniesienia EUREF89.")]
        EUREF89 = 8,

        /// <summary>
        /// Poziom odniesienia EVRS2007.
        /// </summary>
        [EnumAttribute("EVRS2007", "9", "poziom odniesienia EVRS2007.", "poziom odniesienia EVRS2007.")]
        EVRS2007 = 9,

        /// <summary>
        /// Poziom odniesienia Kronsztadt2006.
        /// </summary>
        [EnumAttribute("Kronsztadt2006", "10", "poziom odniesienia Kronsztadt2006.", "poziom odniesienia Kronsztadt2006.")]
        Kronsztadt2006 = 10,

        /// <summary>
        /// Poziom odniesienia Kronsztadt60.
        /// </summary>
        [EnumAttribute("Kronsztadt60", "11", "poziom odniesienia Kronsztadt60.", "poziom odniesienia Kronsztadt60.")]
        Kronsztadt60 = 11,

        /// <summary>
        /// Poziom odniesienia Kronsztadt86.
        /// </summary>
        [EnumAttribute("Kronsztadt86", "12", "poziom odniesienia Kronsztadt86.", "poziom odniesienia Kronsztadt86.")]
        Kronsztadt86 = 12,

        /// <summary>
        /// Poziom odniesienia Pulkowo42.
        /// </summary>
        [EnumAttribute("Pulkowo42", "13", "poziom odniesienia Pulkowo42.", "poziom odniesienia Pulkowo42.")]
        Pulkowo42 = 13,
    }
}
