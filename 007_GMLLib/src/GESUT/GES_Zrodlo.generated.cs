namespace GMLLib.GESUT
{
    /// <summary>
    /// Geometry source code list. Each shortName is a single capital letter, and every letter is
    /// used by only one member. Numbering starts at 1, so 0 is not a valid value and the property
    /// using this type is nullable.
    /// </summary>
    public enum GES_Zrodlo
    {
        [EnumAttribute(value: "pomiarNaOsnowe", shortName: "O", description: "pomiar na osnowę", description2: "Pomiar na osnowę i obliczenia, w tym pomiary GNSS powiązane z osnową")]
        /// <summary>
        /// Pomiar na osnowę i obliczenia, w tym pomiary GNSS powiązane z osnową.
        /// </summary>
        pomiarNaOsnowe = 1,

        [EnumAttribute(value: "pomiarWykrywaczemPrzewodow", shortName: "A", description: "pomiar wykrywaczem przewodów", description2: "Pomiar wykrywaczem przewodów")]
        /// <summary>
        /// Pomiar wykrywaczem przewodów.
        /// </summary>
        pomiarWykrywaczemPrzewodow = 2,

        [EnumAttribute(value: "digitalizacjaIWektoryzacja", shortName: "D", description: "digitalizacja mapy i wektoryzacja rastra mapy", description2: "Digitalizacja mapy i wektoryzacja rastra mapy")]
        /// <summary>
        /// Digitalizacja mapy i wektoryzacja rastra mapy.
        /// </summary>
        digitalizacjaIWektoryzacja = 3,

        [EnumAttribute(value: "fotogrametria", shortName: "F", description: "fotogrametria", description2: "Fotogrametria")]
        /// <summary>
        /// Fotogrametria.
        /// </summary>
        fotogrametria = 4,

        [EnumAttribute(value: "pomiarWOparciuOElementyMapy", shortName: "M", description: "pomiar w oparciu o elementy mapy lub dane projektowe", description2: "Pomiar w oparciu o elementy mapy lub dane projektowe")]
        /// <summary>
        /// Pomiar w oparciu o elementy mapy lub dane projektowe.
        /// </summary>
        pomiarWOparciuOElementyMapy = 5,

        [EnumAttribute(value: "daneBranzowe", shortName: "B", description: "dane branżowe", description2: "Dane branżowe")]
        /// <summary>
        /// Dane branżowe.
        /// </summary>
        daneBranzowe = 6,

        [EnumAttribute(value: "inne", shortName: "I", description: "inne", description2: "Inne")]
        /// <summary>
        /// Inne źródło geometrii.
        /// </summary>
        inne = 7,

        /// <summary>
        /// "nieokreslone" means no data about the source. "niepoprawne" means data exists but lacks
        /// control measurements or is wrong. Choose between them by that difference, not as
        /// synonyms.
        /// </summary>
        [EnumAttribute(value: "nieokreslone", shortName: "X", description: "nieokreślone", description2: "Nieokreślone - brak danych")]
        /// <summary>
        /// Nieokreślone - brak danych.
        /// </summary>
        nieokreslone = 8,

        [EnumAttribute(value: "niepoprawne", shortName: "N", description: "niepoprawne", description2: "Niepoprawne - brak miar kontrolnych, błędne dane")]
        /// <summary>
        /// Niepoprawne - brak miar kontrolnych, błędne dane.
        /// </summary>
        niepoprawne = 9,

        /// <summary>
        /// Codes 10 to 13 name documents as the geometry source, not survey methods. They follow
        /// the method codes, so their numbers cannot be inserted among 1 to 9 without renumbering.
        /// </summary>
        [EnumAttribute(value: "dokumentacjaZNarady", shortName: "K", description: "dokumentacja z narady", description2: "Dokumentacja z narady koordynacyjnej")]
        /// <summary>
        /// Dokumentacja z narady koordynacyjnej
        /// </summary>
        dokumentacjaZNarady = 10,

        [EnumAttribute(value: "pozwolenieNaBudowe", shortName: "P", description: "pozwolenie na budowę", description2: "Pozwolenie na budowę")]
        /// <summary>
        /// Pozwolenie na budowę.
        /// </summary>
        pozwolenieNaBudowe = 11,

        [EnumAttribute(value: "zgloszenieBudowy", shortName: "Z", description: "zgłoszenie budowy", description2: "Zgłoszenie budowy")]
        /// <summary>
        /// Zgłoszenie budowy.
        /// </summary>
        zgloszenieBudowy = 12,

        [EnumAttribute(value: "dokumentacjaZWytyczenia", shortName: "T", description: "dokumentacja z wytyczenia", description2: "Dokumentacja zawierająca wyniki wytyczenia obiektu")]
        /// <summary>
        /// Dokumentacja zawierająca wyniki wytyczenia obiektu.
        /// </summary>
        dokumentacjaZWytyczenia = 13,
    }
}
