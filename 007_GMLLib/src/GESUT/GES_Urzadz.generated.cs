namespace GMLLib.GESUT
{
    /// <summary>
    /// Device type code list. The value argument is the exact code written to and read from GML,
    /// and shortName is a short symbol. Both must stay unique across members. Numbering starts at
    /// 1, so default(GES_Urzadz) (0) is not a member; fields of this type are declared nullable for
    /// that reason.
    /// </summary>
    public enum GES_Urzadz
    {
        [EnumAttribute(value: "dystrybutorPaliw", shortName: "d", description: "dystrybutor paliw", description2: "Dystrybutor paliw")]
        /// <summary>
        /// Dystrybutor paliw.
        /// </summary>
        dystrybutorPaliw = 1,

        [EnumAttribute(value: "hydrant", shortName: "h", description: "hydrant", description2: "Hydrant")]
        /// <summary>
        /// Hydrant.
        /// </summary>
        hydrant = 2,

        [EnumAttribute(value: "hydrofornia", shortName: "hd", description: "hydrofornia", description2: "Hydrofornia")]
        /// <summary>
        /// Hydrofornia.
        /// </summary>
        hydrofornia = 3,

        [EnumAttribute(value: "kontenerTelekomunikacyjny", shortName: "kt", description: "kontener telekomunikacyjny", description2: "Kontener telekomunikacyjny")]
        /// <summary>
        /// Kontener telekomunikacyjny.
        /// </summary>
        kontenerTelekomunikacyjny = 4,

        [EnumAttribute(value: "kratkaSciekowa", shortName: "ks", description: "kratka ściekowa", description2: "Kratka ściekowa")]
        /// <summary>
        /// Kratka ściekowa.
        /// </summary>
        kratkaSciekowa = 5,

        [EnumAttribute(value: "odwodnienieLiniowe", shortName: "ol", description: "odwodnienie liniowe", description2: "Odwodnienie liniowe")]
        /// <summary>
        /// Odwodnienie liniowe
        /// </summary>
        odwodnienieLiniowe = 6,

        [EnumAttribute(value: "osadnikKanalizacjiLokalnej", shortName: "sz", description: "osadnik kanalizacji lokalnej", description2: "Osadnik kanalizacji lokalnej (dół Chambeau)")]
        /// <summary>
        /// Osadnik kanalizacji lokalnej (dół Chambeau).
        /// </summary>
        osadnikKanalizacjiLokalnej = 7,

        [EnumAttribute(value: "przepompownia", shortName: "p", description: "przepompownia", description2: "Przepompownia")]
        /// <summary>
        /// Przepompownia.
        /// </summary>
        przepompownia = 8,

        [EnumAttribute(value: "slupekTelekomunikacyjny", shortName: "sl", description: "słupek telekomunikacyjny", description2: "Słupek telekomunikacyjny")]
        /// <summary>
        /// Słupek telekomunikacyjny.
        /// </summary>
        slupekTelekomunikacyjny = 9,

        [EnumAttribute(value: "slupowaStacjaTransformatorowa", shortName: "ts", description: "słupowa stacja transformatorowa", description2: "Słupowa stacja transformatorowa")]
        /// <summary>
        /// Słupowa stacja transformatorowa.
        /// </summary>
        slupowaStacjaTransformatorowa = 10,

        [EnumAttribute(value: "stacjaGazowa", shortName: "gk", description: "stacja gazowa", description2: "Stacja gazowa")]
        /// <summary>
        /// Stacja gazowa.
        /// </summary>
        stacjaGazowa = 11,

        [EnumAttribute(value: "stacjaTransformatorowa", shortName: "tk", description: "stacja transformatorowa", description2: "Stacja transformatorowa")]
        /// <summary>
        /// Stacja transformatorowa.
        /// </summary>
        stacjaTransformatorowa = 12,

        [EnumAttribute(value: "studnia", shortName: "st", description: "studnia", description2: "Studnia")]
        /// <summary>
        /// Studnia.
        /// </summary>
        studnia = 13,

        [EnumAttribute(value: "studniaGlebinowa", shortName: "gs", description: "studnia głębinowa", description2: "Studnia głębinowa")]
        /// <summary>
        /// Studnia głębinowa.
        /// </summary>
        studniaGlebinowa = 14,

        /// <summary>
        /// Short symbols overlap as prefixes ("s", "st", "ss", "sz", "sl"). A lookup by shortName
        /// must match the whole string, not its start.
        /// </summary>
        [EnumAttribute(value: "studzienka", shortName: "s", description: "studzienka", description2: "Studzienka")]
        /// <summary>
        /// Studzienka.
        /// </summary>
        studzienka = 15,

        [EnumAttribute(value: "sygnalizatorSwietlny", shortName: "ss", description: "sygnalizator świetlny", description2: "Sygnalizator świetlny")]
        /// <summary>
        /// Sygnalizator świetlny.
        /// </summary>
        sygnalizatorSwietlny = 16,

        [EnumAttribute(value: "szafaTelekomunikacyjna", shortName: "tl", description: "szafa telekomunikacyjna", description2: "Szafa telekomunikacyjna")]
        /// <summary>
        /// Szafa telekomunikacyjna
        /// </summary>
        szafaTelekomunikacyjna = 17,

        [EnumAttribute(value: "szafaElektroenergetyczna", shortName: "se", description: "szafa elektroenergetyczna", description2: "Szafa elektroenergetyczna")]
        /// <summary>
        /// Szafa elektroenergetyczna
        /// </summary>
        szafaElektroenergetyczna = 18,

        [EnumAttribute(value: "szafaGazowa", shortName: "sg", description: "szafa gazowa", description2: "Szafa gazowa")]
        /// <summary>
        /// Szafa gazowa.
        /// </summary>
        szafaGazowa = 19,

        [EnumAttribute(value: "trojnik", shortName: "t", description: "trójnik", description2: "Trójnik")]
        /// <summary>
        /// Trójnik.
        /// </summary>
        trojnik = 20,

        [EnumAttribute(value: "wlaz", shortName: "w", description: "właz", description2: "Właz")]
        /// <summary>
        /// Właz.
        /// </summary>
        wlaz = 21,

        [EnumAttribute(value: "wylotKanalu", shortName: "wk", description: "wylot kanału", description2: "Wylot kanału")]
        /// <summary>
        /// Wylot kanału.
        /// </summary>
        wylotKanalu = 22,

        [EnumAttribute(value: "wywietrznik", shortName: "ww", description: "wywietrznik", description2: "Wywietrznik")]
        /// <summary>
        /// Wywietrznik.
        /// </summary>
        wywietrznik = 23,

        [EnumAttribute(value: "zasuwaLubZawor", shortName: "zs", description: "zasuwa lub zawór", description2: "Zasuwa lub zawór")]
        /// <summary>
        /// Zasuwa lub zawór.
        /// </summary>
        zasuwaLubZawor = 24,

        [EnumAttribute(value: "zbiornik", shortName: "zb", description: "zbiornik", description2: "Zbiornik")]
        /// <summary>
        /// Zbiornik.
        /// </summary>
        zbiornik = 25,

        [EnumAttribute(value: "zdrojUliczny", shortName: "zu", description: "zdrój uliczny", description2: "Zdrój uliczny")]
        /// <summary>
        /// Zdrój uliczny.
        /// </summary>
        zdrojUliczny = 26,

        [EnumAttribute(value: "zlaczeKablowe", shortName: "zk", description: "złącze kablowe", description2: "Złącze kablowe")]
        /// <summary>
        /// Złącze kablowe.
        /// </summary>
        zlaczeKablowe = 27,

        /// <summary>
        /// "niezidentyfikowane" and "inne" are separate codes. The first marks a device whose type
        /// is unknown, the second a known type missing from this list. Do not merge them.
        /// </summary>
        [EnumAttribute(value: "niezidentyfikowane", shortName: "z", description: "niezidentyfikowane", description2: "Niezidentyfikowane urządzenie techniczne")]
        /// <summary>
        /// Niezidentyfikowane urządzenie techniczne.
        /// </summary>
        niezidentyfikowane = 28,

        [EnumAttribute(value: "inne", shortName: "i", description: "inne", description2: "Inne urządzenie techniczne")]
        /// <summary>
        /// Inne urządzenie techniczne
        /// </summary>
        inne = 29,

        /// <summary>
        /// Added after the "inne"/"niezidentyfikowane" pair, so list order is not alphabetical.
        /// Keep the number 30 even if members are reordered, since stored values may depend on it.
        /// </summary>
        [EnumAttribute(value: "szafaSterownicza", shortName: "sr", description: "szafa sterownicza", description2: "szafa sterownicza")]
        /// <summary>
        /// szafa sterownicza
        /// </summary>
        szafaSterownicza = 30,
    }
}
