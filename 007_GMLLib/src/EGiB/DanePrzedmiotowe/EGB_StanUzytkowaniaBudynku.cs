/*
 * States whether a building has been put into use in full (1) or only in part (2), with each
 * integer equal to its code string.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Stan użytkowania budynku
    /// </summary>
    public enum EGB_StanUzytkowaniaBudynku
    {
        [Enum("budynekOddanyDoUzytkowaniaWCalosci", "1", "budynek oddany do użytkowania w całości")]
        budynekOddanyDoUzytkowaniaWCalosci=1,
        [Enum("budynekOddanyDoUzytkowaniaWCzesci", "2", "budynek oddany do użytkowania w części")]
        budynekOddanyDoUzytkowaniaWCzesci=2,
  }
}
