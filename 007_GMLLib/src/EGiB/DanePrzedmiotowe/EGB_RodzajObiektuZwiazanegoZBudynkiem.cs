/*
 * Lists structures attached to a building, coded 1 to 9, with each integer equal to its code
 * string. These include terraces, verandas, windbreaks, stairs, supports, ramps, underground
 * entrances and ramps for disabled people, and inny (9) covers anything else.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// rodzajObiektuZwiazanegoZBudynkiem
    /// </summary>
    public enum EGB_RodzajObiektuZwiazanegoZBudynkiem
    {
        [Enum("taras", "1", "taras")]
        taras=1,
        [Enum("werandaGanek", "2", "weranda, ganek")]
        werandaGanek=2,
        [Enum("wiatrolap", "3", "wiatrołap")]
        wiatrolap=3,
        [Enum("schody", "4", "schody")]
        schody=4,
        [Enum("podpora", "5", "podpora")]
        podpora=5,
        [Enum("rampa", "6", "rampa")]
        rampa=6,
        [Enum("wjazdDoPodziemia", "7", "wjazd do podziemia")]
        wjazdDoPodziemia=7,
        [Enum("podjazdDlaOsobNiepelnosprawnych", "8", "podjazd dla osób niepełnosprawnych")]
        podjazdDlaOsobNiepelnosprawnych=8,
        [Enum("inny", "9", "inny")]
        inny=9,
  }
}
