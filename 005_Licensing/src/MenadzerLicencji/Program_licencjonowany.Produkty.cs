namespace MenadzerLicencji
{
    using Licensing;

    public enum Produkt
    {
        /// <summary>
        /// Wersja demonstracyjna
        /// </summary>
        [EnumLabel("Wersja demonstracyjna")]
        Demo = 0,
        /// <summary>
        /// GML Rejestr Gruntów 2 FREE
        /// </summary>
        [EnumLabel("GML Rejestr Gruntów 2 FREE")]
        GMLRejestrGruntow2_Free,
        /// <summary>
        /// GML Rejestr Gruntów 2 STANDARD
        /// </summary>
        [EnumLabel("GML Rejestr Gruntów 2 STANDARD")]
        GMLRejestrGruntow2_Standard,
        /// <summary>
        /// GML Rejestr Gruntów 2 PRO
        /// </summary>
        [EnumLabel("GML Rejestr Gruntów 2 PRO")]
        GMLRejestrGruntow2_Pro,
        /// <summary>
        /// GML Rejestr Gruntów 2 INSPEKTOR
        /// </summary>
        [EnumLabel("GML Rejestr Gruntów 2 INSPEKTOR")]
        GMLRejestrGruntow2_Inspektor,

        [EnumLabel("NORLARA")]
        NORLARA,

        [EnumLabel("P4")]
        P4,

        [EnumLabel("TM")]
        TM,

        [EnumLabel("PRO")]
        PRO,

        [EnumLabel("PME")]
        PME,

        [EnumLabel("Szybkie Poprawki")]
        Szybkie_Poprawki,

        [EnumLabel("Edytor AW22")]
        Edytor_AW22,

        [EnumLabel("Parametry AW22")]
        Parametry_AW22,
    }
}
