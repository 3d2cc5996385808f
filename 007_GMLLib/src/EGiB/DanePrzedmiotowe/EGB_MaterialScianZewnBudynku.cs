/*
 * Codes a building's external wall material as masonry (1), wood (2) or other (3), and each
 * integer matches its code string.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Materiał ścian zewnętrznych budynku
    /// </summary>
    public enum EGB_MaterialScianZewnBudynku
    {
        [Enum("mur", "1", "mur")]
        mur = 1,
        [Enum("drewno", "2", "drewno")]
        drewno = 2,
        [Enum("inny", "3", "inny")]
        inny = 3,
    }
}
