namespace GMLLib.PRNG
{
    /// <summary>
    /// All four attribute arguments hold the same three-letter language code. Values run from 1 to
    /// 20 in alphabetical order of the code except for a few entries, so order by integer is not
    /// order by code.
    /// </summary>
    public enum NG_KodJezykaEnumeration
    {
        /// <summary>
        /// Belarusian
        /// </summary>
        [EnumAttribute("bel", "bel", "bel", "bel")]
        bel= 1,
        /// <summary>
        /// Czech
        /// </summary>
        [EnumAttribute("ces", "ces", "ces", "ces")]
        ces = 2,
        /// <summary>
        /// Modern Greek (1453-)
        /// </summary>
        [EnumAttribute("ell", "ell", "ell", "ell")]
        ell = 3,
        /// <summary>
        /// Hebrew
        /// </summary>
        [EnumAttribute("heb", "heb", "heb", "heb")]
        heb = 4,
        /// <summary>
        /// Yiddish
        /// </summary>
        [EnumAttribute("yid", "yid", "yid", "yid")]
        yid = 5,
        /// <summary>
        /// Karaim
        /// </summary>
        [EnumAttribute("kdr", "kdr", "kdr", "kdr")]
        kdr= 6,
        /// <summary>
        /// Kashubian
        /// </summary>
        [EnumAttribute("csb", "csb", "csb", "csb")]
        csb = 7,
        /// <summary>
        /// Lithuanian
        /// </summary>
        [EnumAttribute("lit", "lit", "lit", "lit")]
        lit= 8,
        /// <summary>
        /// Polish_Sign_Language
        /// </summary>
        [EnumAttribute("qle", "qle", "qle", "qle")]
        qle= 9,
        /// <summary>
        /// German
        /// </summary>
        [EnumAttribute("deu", "deu", "deu", "deu")]
        deu = 10,
        /// <summary>
        /// Armenian
        /// </summary>
        [EnumAttribute("hye", "hye", "hye", "hye")]
        hye= 11,
        /// <summary>
        /// polish
        /// </summary>
        [EnumAttribute("pol", "pol", "pol", "pol")]
        pol= 12,
        /// <summary>
        /// Romani
        /// </summary>
        [EnumAttribute("rom", "rom", "rom", "rom")]
        rom = 13,
        /// <summary>
        /// Romani, Carpathian
        /// </summary>
        [EnumAttribute("rmc", "rmc", "rmc", "rmc")]
        rmc = 14,
        /// <summary>
        /// Romani, Lovari
        /// </summary>
        [EnumAttribute("rml", "rml", "rml", "rml")]
        rml = 15,
        /// <summary>
        /// Russian
        /// </summary>
        [EnumAttribute("rus", "rus", "rus", "rus")]
        rus = 16,
        /// <summary>
        /// Slovak
        /// </summary>
        [EnumAttribute("slk", "slk", "slk", "slk")]
        slk= 17,
        /// <summary>
        /// Silesian
        /// </summary>
        [EnumAttribute("szl", "szl", "szl", "szl")]
        szl = 18,
        /// <summary>
        /// Tatar
        /// </summary>
        [EnumAttribute("tat", "tat", "tat", "tat")]
        tat= 19,
        /// <summary>
        /// Ukrainian
        /// </summary>
        [EnumAttribute("ukr", "ukr", "ukr", "ukr")]
        ukr = 20,
    }
}
