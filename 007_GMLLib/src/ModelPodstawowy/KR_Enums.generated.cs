/*
 * Code lists for lines and points that carry a height. In each member, the GML code and the short
 * symbol are the same string, and the other two arguments give a short and a long label.
 */
namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// Line kinds are numbered from 1, so default(KR_RodzajLinii), which is 0, is not a member.
    /// </summary>
    public enum KR_RodzajLinii
    {
        [EnumAttribute("warstwica", "warstwica", "Warstwica", "Warstwica.")]
        warstwica = 1,

        [EnumAttribute("granicaSkarpy", "granicaSkarpy", "Granica skarpy", "Granica skarpy.")]
        granicaSkarpy = 2,

        /// <summary>
        /// inna is the catch-all for any other line that carries a height.
        /// </summary>
        [EnumAttribute("inna", "inna", "Inna", "Inna linia z określoną wysokością.")]
        inna = 3,

        [EnumAttribute("liniaGrzbietu", "liniaGrzbietu", "Linia grzbietu", "Linia grzbietu.")]
        liniaGrzbietu = 4,

        [EnumAttribute("liniaCieku", "liniaCieku", "Linia cieku", "Linia cieku.")]
        liniaCieku = 5,
    }

    /// <summary>
    /// Point kinds are also numbered from 1, so 0 is not a member.
    /// </summary>
    public enum KR_RodzajPktu
    {
        [EnumAttribute("pikieta", "pikieta", "Pikieta", "Charakterystyczny punkt wysokościowy.")]
        pikieta = 1,

        [EnumAttribute("pktOsnowy", "pktOsnowy", "Punkt osnowy", "Punkt osnowy, dla którego umieszcza się jego wysokość jako opis.")]
        pktOsnowy = 2,

        [EnumAttribute("rzednaArmatury", "rzednaArmatury", "Rzędna armatury", "Rzędna armatury.")]
        rzednaArmatury = 3,

        /// <summary>
        /// The catch-all inny sits at 4, in the middle of the list, so code must not assume
        /// catch-alls come last.
        /// </summary>
        [EnumAttribute("inny", "inny", "Inny", "Inny rodzaj punktu wysokościowego.")]
        inny = 4,

        [EnumAttribute("rzednaDna", "rzednaDna", "Rzędna dna", "Rzędna dna zbiornika wodnego.")]
        rzednaDna = 5,

        [EnumAttribute("rzednaGory", "rzednaGory", "Rzędna Góry", "Rzędna Góry.")]
        rzednaGory = 6,

        [EnumAttribute("rzednaDolu", "rzednaDolu", "Rzędna dołu", "Rzędna dołu.")]
        rzednaDolu = 7,

        [EnumAttribute("pktWysNaturalny", "pktWysNaturalny", "Punkt wysokościowy naturalny", "Punkt wysokościowy naturalny.")]
        pktWysNaturalny = 8,

        [EnumAttribute("pktWysSztuczny", "pktWysSztuczny", "Punkt wysokościowy sztuczny", "Punkt wysokościowy sztuczny.")]
        pktWysSztuczny = 9,
    }
}
