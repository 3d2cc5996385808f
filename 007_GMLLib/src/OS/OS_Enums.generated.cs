namespace GMLLib.OS
{
    /// <summary>
    /// OS_KlasaOsnowy - Dokładności wyznaczenia współrzędnych poziomych głównych punktów osnowy
    /// </summary>
    public enum OS_KlasaOsnowy
    {
        /// <summary>
        /// Osnowa pierwszej klasy(klasa 1).
        /// </summary>
        [EnumAttribute("1", "1", "Osnowa pierwszej klasy(klasa 1)", "Osnowa pierwszej klasy(klasa 1)")]
        Pierwsza = 1,

        /// <summary>
        /// Osnowa drugiej klasy(klasa 2).
        /// </summary>
        [EnumAttribute("2", "2", "Osnowa drugiej klasy(klasa 2)", "Osnowa drugiej klasy(klasa 2)")]
        Druga = 2,

        /// <summary>
        /// Osnowa trzeciej klasy(klasa 3).
        /// </summary>
        [EnumAttribute("3", "3", "Osnowa trzeciej klasy(klasa 3)", "Osnowa trzeciej klasy(klasa 3)")]
        Trzecia = 3
    }

    /// <summary>
    /// OS_OdniesWys - Element terenowy wybrany jako punkt odniesienia do określenia wysokości znaku wysokościowego.
    /// </summary>
    public enum OS_OdniesWys
    {
        /// <summary>
        /// Reper
        /// </summary>
        [EnumAttribute("reper", "r", "Reper", "Reper")]
        reper = 0,

        /// <summary>
        /// Góra płyty.
        /// </summary>
        [EnumAttribute("goraPlyty", "gp", "Gora plyty", "Gora plyty")]
        goraPlyty = 1,

        /// <summary>
        /// Góra słupa.
        /// </summary>
        [EnumAttribute("goraSlupa", "gs", "Gora slupa", "Gora slupa")]
        goraSlupa = 2
    }
}
