using System;

namespace GMLLib
{
    #region Słowniki walidacji

    /// <summary>
    /// Kategoria błędu walidacji
    /// </summary>
    public enum KategoriaBledu
    {
        /// <summary>
        /// Błąd walidacji zgodności ze schematem XSD
        /// </summary>
        [Enum("bladWalidacjiXSD", "bladWalidacjiXSD", "Błąd walidacji XSD", "Błąd walidacji zgodności ze schematem XSD")]
        bladWalidacjiXSD = 1,

        /// <summary>
        /// Błąd modelu jakości EGiB
        /// </summary>
        [Enum("bladMJ", "bladMJ", "Błąd Modelu Jakości", "Błąd modelu jakości EGiB")]
        bladMJ = 2,

        /// <summary>
        /// Brak atrybutu obowiązkowego
        /// </summary>
        [Enum("brakAtrybutu", "brakAtrybutu", "Brak atrybutu", "Brak atrybutu obowiązkowego")]
        brakAtrybutu = 100,

        /// <summary>
        /// Pusta wartość ciągu
        /// </summary>
        [Enum("pustaWartosc", "pustaWartosc", "Pusta wartość", "Pusta wartość ciągu")]
        pustaWartosc = 101,

        /// <summary>
        /// Brak atrybutu specjalnego NilReason
        /// </summary>
        [Enum("brakNilReason", "brakNilReason", "Brak NilReason", "Brak atrybutu specjalnego NilReason")]
        brakNilReason = 102,

        /// <summary>
        /// Niedozwolony znak w ciągu tekstowym
        /// </summary>
        [Enum("niedozwolonyZnak", "niedozwolonyZnak", "Niedozwolony znak", "Niedozwolony znak w ciągu tekstowym")]
        niedozwolonyZnak = 103,

        /// <summary>
        /// Nieprawidłowa data
        /// </summary>
        [Enum("nieprawidlowaData", "nieprawidlowaData", "Nieprawidłowa data", "Nieprawidłowa data")]
        nieprawidlowaData = 104,

        /// <summary>
        /// Nieprawidłowa wartość
        /// </summary>
        [Enum("nieprawidlowaWartosc", "nieprawidlowaWartosc", "Nieprawidłowa wartość", "Nieprawidłowa wartość")]
        nieprawidlowaWartosc = 105,

        /// <summary>
        /// Zła precyzja zapisu liczby
        /// </summary>
        [Enum("zlaPrecyzja", "zlaPrecyzja", "Zła precyzja", "Zła precyzja zapisu liczby")]
        zlaPrecyzja = 106,

        /// <summary>
        /// Zła jednostka [uom]
        /// </summary>
        [Enum("zlaJednostka", "zlaJednostka", "Zła jednostka", "Zła precyzja zapisu liczby [uom]")]
        zlaJednostka = 107,

        /// <summary>
        /// Nadmiarowy atrybut (nie powinien występować)
        /// </summary>
        [Enum("nadmiarowyAtrybut", "nadmiarowyAtrybut", "Nadmiarowy atrybut", "Nadmiarowy atrybut (nie powinien występować)")]
        nadmiarowyAtrybut = 108,

        /// <summary>
        /// Wartość niezgodna ze słownikiem dopuszczalnych wartości
        /// </summary>
        [Enum("wartoscNiezgodnaZeSlownikiem", "wartoscNiezgodnaZeSlownikiem", "Wartosc niezgodna ze słownikiem", "Wartosc niezgodna ze słownikiem dopuszczalnych wartości")]
        wartoscNiezgodnaZeSlownikiem = 109,

        /// <summary>
        /// Nieznany atrybut
        /// </summary>
        [Enum("nieznanyAtrybut", "nieznanyAtrybut", "Nieznany atrybut", "Nieznany atrybut")]
        nieznanyAtrybut = 110,

        /// <summary>
        /// Brak atrybutu href
        /// </summary>
        [Enum("brakNilReason", "brakNilReason", "Brak href", "Brak atrybutu href")]
        brakHref = 111,

        /// <summary>
        /// Brak obiektu
        /// </summary>
        [Enum("brakObiektu", "brakObiektu", "Brak obiektu", "Brak obiektu")]
        brakObiektu = 112,

        /// <summary>
        /// Duplikat obiektu - obiekt już istnieje
        /// </summary>
        [Enum("duplikatObiektu", "duplikatObiektu", "Duplikat obiektu", "Duplikat obiektu - obiekt już istnieje")]
        duplikatObiektu = 113,

        /// <summary>
        /// Liczba relacji przekracza dopuszczalną wartość
        /// </summary>
        [Enum("nieprawidlowaKrotnoscRelacji", "nieprawidlowaKrotnoscRelacji", "Nieprawidłowa krotność relacji", "Nieprawidłowa krotność relacji - liczba relacji przekracza dopuszczalną wartość")]
        nieprawidlowaKrotnoscRelacji = 114,

        /// <summary>
        /// Nie zapisano rekordu do bazy danych
        /// </summary>
        [Enum("niezapisanoRekordu", "niezapisanoRekordu", "Nie zapisano rekordu", "Nie zapisano rekordu do bazy danych")]
        niezapisanoRekordu = 200,
    }

    /// <summary>
    /// Powód braku wartości atrybutu
    /// </summary>
    public enum NilReason
    {
        /// <summary>
        /// Numbering starts at zero, so default(NilReason) and any uninitialised field of this type
        /// read as inapplicable rather than as an invalid value. The first and third Enum arguments
        /// repeat the member name, so the text written to the file and the text shown to the user
        /// are the same word.
        /// </summary>
        [Enum("inapplicable", "inapplicable", "inapplicable", "Atrybut nie ma wartości - nie stosuje się")]
        inapplicable = 0,

        /// <summary>
        /// The values 0 to 5 are contiguous; adding a reason in the middle would shift every number
        /// after it, so new reasons belong at the end.
        /// </summary>
        [Enum("missing", "missing", "missing", "Brak możliwości pozyskania informacji o wartości atrybutu")]
        missing = 1,

        [Enum("other", "other", "other", "Inny powód braku wartości atrybutu")]
        other = 2,

        [Enum("template", "template", "template", "Tymczasowy brak wartości atrybutu, będzie uzupełniona później")]
        template = 3,

        [Enum("unknown", "unknown", "unknown", "Nieznana wartość atrybutu")]
        unknown = 4,

        [Enum("withheld", "withheld", "withheld", "Wartość atrybutu nie jest ujawniona")]
        withheld = 5,
    }

    /// <summary>
    /// Precyzja zapisu liczby
    /// </summary>
    public enum Precyzja
    {
        /// <summary>
        /// For 0 to 4 the numeric value equals the number of decimal places, so the value itself
        /// can be used as a digit count, e.g. dwaMiejscaPoPrzecinku = 2 means 12.34 and calkowita =
        /// 0 means 12.
        /// </summary>
        [Enum("calkowita", "calkowita", "calkowita", "powierzchnia z dokladnoscia do liczby calkowitej")]
        calkowita = 0,

        [Enum("jednoMiejscePoPrzecinku", "jednoMiejscePoPrzecinku", "jedno miejsce po przecinku", "precyzja z dokladnoscia do jednego miejsca po przecinku")]
        jednoMiejscePoPrzecinku = 1,

        [Enum("dwaMiejscaPoPrzecinku", "dwaMiejscaPoPrzecinku", "dwa miejsca po przecinku", "precyzja z dokladnoscia do dwoch miejsc po przecinku")]
        dwaMiejscaPoPrzecinku = 2,

        [Enum("trzyMiejscaPoPrzecinku", "trzyMiejscaPoPrzecinku", "trzy miejsca po przecinku", "precyzja z dokladnoscia do trzech miejsc po przecinku")]
        trzyMiejscaPoPrzecinku = 3,

        [Enum("czteryMiejscaPoPrzecinku", "czteryMiejscaPoPrzecinku", "cztery miejsca po przecinku", "precyzja z dokladnoscia do czterech miejsc po przecinku")]
        czteryMiejscaPoPrzecinku = 4,

        /// <summary>
        /// The value 5 breaks that pattern: it means no fixed precision, not five decimal places,
        /// so code that uses the value as a digit count has to handle rzeczywista separately.
        /// </summary>
        [Enum("rzeczywista", "rzeczywista", "rzeczywista", "precyzja z dokladnoscia rzeczywista")]
        rzeczywista = 5,
    }

    /// <summary>
    /// Jednostka miary [uom]
    /// </summary>
    public enum UOM
    {
        /// <summary>
        /// Numbering starts at 1, so default(UOM) is 0 and matches no member; an unset unit can be
        /// told apart from m2.
        /// </summary>
        [Enum("m2", "m2", "metry kwadratowe", "powierzchnia z dokladnoscia do metra kwadratowego")]
        m2 = 1,

        [Enum("ha", "ha", "hektary", "powierzchnia z dokladnoscia do hektara")]
        ha = 2,

        /// <summary>
        /// The member name is g while the first Enum argument is grad; the second argument, g, is
        /// the one that matches the member name.
        /// </summary>
        [Enum("grad", "g", "grady", "kat z dokladnoscia do grada")]
        g = 3,

        /// <summary>
        /// As with grad, the first argument, metr, differs from the member name m and the second
        /// argument repeats it.
        /// </summary>
        [Enum("metr", "m", "metry", "odleglosc z dokladnoscia do metra")]
        m = 4,
    }

    /// <summary>
    /// Waga błędu walidacji
    /// </summary>
    public enum WagaBledu
    {
        /// <summary>
        /// Numbering starts at 1, so a zero weight is not a named value. Lower numbers are more
        /// severe: krytyczny is 1 and informacja is 3.
        /// </summary>
        [Enum("krytyczny", "krytyczny", "Krytyczny", "Błąd krytyczny")]
        krytyczny = 1,

        [Enum("niekrytyczny", "niekrytyczny", "Niekrytyczny", "Błąd niekrytyczny")]
        niekrytyczny = 2,

        [Enum("informacja", "informacja", "Informacja", "Informacja")]
        informacja = 3,
    }

    /// <summary>
    /// Catalogue numbers of the geometry reading errors that are named rather than written as
    /// numbers: an unknown child element and a missing required element of each geometry type.
    /// </summary>
    public enum EnumBledy
    {
        Polygon_nieznanyElement = 10059,
        Polygon_brakObowiazkowegoElementu = 10060,
        PolygonPatch_nieznanyElement = 10061,
        PolygonPatch_brakObowiazkowegoElementu = 10062,
        Ring_nieznanyElement = 10063,
        Ring_brakObowiazkowegoElementu = 10064,
        Surface_nieznanyElement = 10065,
        Surface_brakObowiazkowegoElementu = 10067,
        Pos_nieznanyElement = 10069,
        PosList_nieznanyElement = 10071,
        Segments_nieznanyElement = 10072,
    }

    #endregion
}
