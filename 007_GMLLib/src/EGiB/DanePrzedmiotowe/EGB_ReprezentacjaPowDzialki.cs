/*
 * Selects how precisely a parcel's area is written: doklDoM to 0.0001 ha, one square metre, and
 * doklDoAra to 0.01 ha, one are or 100 m².
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Reprezentacja powierzchni działki.
    /// </summary>
    public enum EGB_ReprezentacjaPowDzialki
    {
        [Enum("doklDoM", "1", "odpowiada reprezentacji pola powierzchni z precyzją zapisu do 0.0001ha")]
        doklDoM=1,
        [Enum("doklDoAra", "2", "odpowiada reprezentacji pola powierzchni z precyzją zapisu do 0.01ha")]
        doklDoAra=2,
  }
}
