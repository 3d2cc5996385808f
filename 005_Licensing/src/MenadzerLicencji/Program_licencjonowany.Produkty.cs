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
    }
}
