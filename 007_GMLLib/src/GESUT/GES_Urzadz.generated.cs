namespace GMLLib.GESUT
{
    /// <summary>
    /// Device type code list. The first (name) argument is the exact code written to and read from GML,
    /// and the second (value) is a short symbol. Both must stay unique across members. Numbering starts at
    /// 1, so default(GES_Urzadz) (0) is not a member; fields of this type are declared nullable for
    /// that reason.
    /// </summary>
    public enum GES_Urzadz
    {
        [EnumAttribute("dystrybutorPaliw", "d", "dystrybutor paliw", "Dystrybutor paliw")]
        /// <summary>
        /// Dystrybutor paliw.
        /// </summary>
        dystrybutorPaliw = 1,

        [EnumAttribute("hydrant", "h", "hydrant", "Hydrant")]
        /// <summary>
        /// Hydrant.
        /// </summary>
        hydrant = 2,

        [EnumAttribute("hydrofornia", "hd", "hydrofornia", "Hydrofornia")]
        /// <summary>
        /// Hydrofornia.
        /// </summary>
        hydrofornia = 3,

        [EnumAttribute("kontenerTelekomunikacyjny", "kt", "kontener telekomunikacyjny", "Kontener telekomunikacyjny")]
        /// <summary>
        /// Kontener telekomunikacyjny.
        /// </summary>
        kontenerTelekomunikacyjny = 4,

        [EnumAttribute("kratkaSciekowa", "ks", "kratka ściekowa", "Kratka ściekowa")]
        /// <summary>
        /// Kratka ściekowa.
        /// </summary>
        kratkaSciekowa = 5,

        [EnumAttribute("odwodnienieLiniowe", "ol", "odwodnienie liniowe", "Odwodnienie liniowe")]
        /// <summary>
        /// Odwodnienie liniowe
        /// </summary>
        odwodnienieLiniowe = 6,

        [EnumAttribute("osadnikKanalizacjiLokalnej", "sz", "osadnik kanalizacji lokalnej", "Osadnik kanalizacji lokalnej (dół Chambeau)")]
        /// <summary>
        /// Osadnik kanalizacji lokalnej (dół Chambeau).
        /// </summary>
        osadnikKanalizacjiLokalnej = 7,

        [EnumAttribute("przepompownia", "p", "przepompownia", "Przepompownia")]
        /// <summary>
        /// Przepompownia.
        /// </summary>
        przepompownia = 8,

        [EnumAttribute("slupekTelekomunikacyjny", "sl", "słupek telekomunikacyjny", "Słupek telekomunikacyjny")]
        /// <summary>
        /// Słupek telekomunikacyjny.
        /// </summary>
        slupekTelekomunikacyjny = 9,

        [EnumAttribute("slupowaStacjaTransformatorowa", "ts", "słupowa stacja transformatorowa", "Słupowa stacja transformatorowa")]
        /// <summary>
        /// Słupowa stacja transformatorowa.
        /// </summary>
        slupowaStacjaTransformatorowa = 10,

        [EnumAttribute("stacjaGazowa", "gk", "stacja gazowa", "Stacja gazowa")]
        /// <summary>
        /// Stacja gazowa.
        /// </summary>
        stacjaGazowa = 11,

        [EnumAttribute("stacjaTransformatorowa", "tk", "stacja transformatorowa", "Stacja transformatorowa")]
        /// <summary>
        /// Stacja transformatorowa.
        /// </summary>
        stacjaTransformatorowa = 12,

        [EnumAttribute("studnia", "st", "studnia", "Studnia")]
        /// <summary>
        /// Studnia.
        /// </summary>
        studnia = 13,

        [EnumAttribute("studniaGlebinowa", "gs", "studnia głębinowa", "Studnia głębinowa")]
        /// <summary>
        /// Studnia głębinowa.
        /// </summary>
        studniaGlebinowa = 14,

        /// <summary>
        /// Short symbols overlap as prefixes ("s", "st", "ss", "sz", "sl"). A lookup by shortName
        /// must match the whole string, not its start.
        /// </summary>
        [EnumAttribute("studzienka", "s", "studzienka", "Studzienka")]
        /// <summary>
        /// Studzienka.
        /// </summary>
        studzienka = 15,

        [EnumAttribute("sygnalizatorSwietlny", "ss", "sygnalizator świetlny", "Sygnalizator świetlny")]
        /// <summary>
        /// Sygnalizator świetlny.
        /// </summary>
        sygnalizatorSwietlny = 16,

        [EnumAttribute("szafaTelekomunikacyjna", "tl", "szafa telekomunikacyjna", "Szafa telekomunikacyjna")]
        /// <summary>
        /// Szafa telekomunikacyjna
        /// </summary>
        szafaTelekomunikacyjna = 17,

        [EnumAttribute("szafaElektroenergetyczna", "se", "szafa elektroenergetyczna", "Szafa elektroenergetyczna")]
        /// <summary>
        /// Szafa elektroenergetyczna
        /// </summary>
        szafaElektroenergetyczna = 18,

        [EnumAttribute("szafaGazowa", "sg", "szafa gazowa", "Szafa gazowa")]
        /// <summary>
        /// Szafa gazowa.
        /// </summary>
        szafaGazowa = 19,

        [EnumAttribute("trojnik", "t", "trójnik", "Trójnik")]
        /// <summary>
        /// Trójnik.
        /// </summary>
        trojnik = 20,

        [EnumAttribute("wlaz", "w", "właz", "Właz")]
        /// <summary>
        /// Właz.
        /// </summary>
        wlaz = 21,

        [EnumAttribute("wylotKanalu", "wk", "wylot kanału", "Wylot kanału")]
        /// <summary>
        /// Wylot kanału.
        /// </summary>
        wylotKanalu = 22,

        [EnumAttribute("wywietrznik", "ww", "wywietrznik", "Wywietrznik")]
        /// <summary>
        /// Wywietrznik.
        /// </summary>
        wywietrznik = 23,

        [EnumAttribute("zasuwaLubZawor", "zs", "zasuwa lub zawór", "Zasuwa lub zawór")]
        /// <summary>
        /// Zasuwa lub zawór.
        /// </summary>
        zasuwaLubZawor = 24,

        [EnumAttribute("zbiornik", "zb", "zbiornik", "Zbiornik")]
        /// <summary>
        /// Zbiornik.
        /// </summary>
        zbiornik = 25,

        [EnumAttribute("zdrojUliczny", "zu", "zdrój uliczny", "Zdrój uliczny")]
        /// <summary>
        /// Zdrój uliczny.
        /// </summary>
        zdrojUliczny = 26,

        [EnumAttribute("zlaczeKablowe", "zk", "złącze kablowe", "Złącze kablowe")]
        /// <summary>
        /// Złącze kablowe.
        /// </summary>
        zlaczeKablowe = 27,

        /// <summary>
        /// "niezidentyfikowane" and "inne" are separate codes. The first marks a device whose type
        /// is unknown, the second a known type missing from this list. Do not merge them.
        /// </summary>
        [EnumAttribute("niezidentyfikowane", "z", "niezidentyfikowane", "Niezidentyfikowane urządzenie techniczne")]
        /// <summary>
        /// Niezidentyfikowane urządzenie techniczne.
        /// </summary>
        niezidentyfikowane = 28,

        [EnumAttribute("inne", "i", "inne", "Inne urządzenie techniczne")]
        /// <summary>
        /// Inne urządzenie techniczne
        /// </summary>
        inne = 29,

        /// <summary>
        /// Added after the "inne"/"niezidentyfikowane" pair, so list order is not alphabetical.
        /// Keep the number 30 even if members are reordered, since stored values may depend on it.
        /// </summary>
        [EnumAttribute("szafaSterownicza", "sr", "szafa sterownicza", "szafa sterownicza")]
        /// <summary>
        /// szafa sterownicza
        /// </summary>
        szafaSterownicza = 30,
    }
}
