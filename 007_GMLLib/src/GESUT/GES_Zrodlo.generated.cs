namespace GMLLib.GESUT
{
    /// <summary>
    /// Geometry source code list. Each second (value) argument is a single capital letter, and every letter is
    /// used by only one member. Numbering starts at 1, so 0 is not a valid value and the property
    /// using this type is nullable.
    /// </summary>
    public enum GES_Zrodlo
    {
        [EnumAttribute("pomiarNaOsnowe", "O", "pomiar na osnowę", "Pomiar na osnowę i obliczenia, w tym pomiary GNSS powiązane z osnową")]
        /// <summary>
        /// Pomiar na osnowę i obliczenia, w tym pomiary GNSS powiązane z osnową.
        /// </summary>
        pomiarNaOsnowe = 1,

        [EnumAttribute("pomiarWykrywaczemPrzewodow", "A", "pomiar wykrywaczem przewodów", "Pomiar wykrywaczem przewodów")]
        /// <summary>
        /// Pomiar wykrywaczem przewodów.
        /// </summary>
        pomiarWykrywaczemPrzewodow = 2,

        [EnumAttribute("digitalizacjaIWektoryzacja", "D", "digitalizacja mapy i wektoryzacja rastra mapy", "Digitalizacja mapy i wektoryzacja rastra mapy")]
        /// <summary>
        /// Digitalizacja mapy i wektoryzacja rastra mapy.
        /// </summary>
        digitalizacjaIWektoryzacja = 3,

        [EnumAttribute("fotogrametria", "F", "fotogrametria", "Fotogrametria")]
        /// <summary>
        /// Fotogrametria.
        /// </summary>
        fotogrametria = 4,

        [EnumAttribute("pomiarWOparciuOElementyMapy", "M", "pomiar w oparciu o elementy mapy lub dane projektowe", "Pomiar w oparciu o elementy mapy lub dane projektowe")]
        /// <summary>
        /// Pomiar w oparciu o elementy mapy lub dane projektowe.
        /// </summary>
        pomiarWOparciuOElementyMapy = 5,

        [EnumAttribute("daneBranzowe", "B", "dane branżowe", "Dane branżowe")]
        /// <summary>
        /// Dane branżowe.
        /// </summary>
        daneBranzowe = 6,

        [EnumAttribute("inne", "I", "inne", "Inne")]
        /// <summary>
        /// Inne źródło geometrii.
        /// </summary>
        inne = 7,

        /// <summary>
        /// "nieokreslone" means no data about the source. "niepoprawne" means data exists but lacks
        /// control measurements or is wrong. Choose between them by that difference, not as
        /// synonyms.
        /// </summary>
        [EnumAttribute("nieokreslone", "X", "nieokreślone", "Nieokreślone - brak danych")]
        /// <summary>
        /// Nieokreślone - brak danych.
        /// </summary>
        nieokreslone = 8,

        [EnumAttribute("niepoprawne", "N", "niepoprawne", "Niepoprawne - brak miar kontrolnych, błędne dane")]
        /// <summary>
        /// Niepoprawne - brak miar kontrolnych, błędne dane.
        /// </summary>
        niepoprawne = 9,

        /// <summary>
        /// Codes 10 to 13 name documents as the geometry source, not survey methods. They follow
        /// the method codes, so their numbers cannot be inserted among 1 to 9 without renumbering.
        /// </summary>
        [EnumAttribute("dokumentacjaZNarady", "K", "dokumentacja z narady", "Dokumentacja z narady koordynacyjnej")]
        /// <summary>
        /// Dokumentacja z narady koordynacyjnej
        /// </summary>
        dokumentacjaZNarady = 10,

        [EnumAttribute("pozwolenieNaBudowe", "P", "pozwolenie na budowę", "Pozwolenie na budowę")]
        /// <summary>
        /// Pozwolenie na budowę.
        /// </summary>
        pozwolenieNaBudowe = 11,

        [EnumAttribute("zgloszenieBudowy", "Z", "zgłoszenie budowy", "Zgłoszenie budowy")]
        /// <summary>
        /// Zgłoszenie budowy.
        /// </summary>
        zgloszenieBudowy = 12,

        [EnumAttribute("dokumentacjaZWytyczenia", "T", "dokumentacja z wytyczenia", "Dokumentacja zawierająca wyniki wytyczenia obiektu")]
        /// <summary>
        /// Dokumentacja zawierająca wyniki wytyczenia obiektu.
        /// </summary>
        dokumentacjaZWytyczenia = 13,
    }
}
