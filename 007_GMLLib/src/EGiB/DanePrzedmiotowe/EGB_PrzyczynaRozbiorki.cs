/*
 * Records why a building is demolished: poor condition (1), conflict with a new construction
 * project (2) or another reason (3).
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Przyczyna rozbiórki
    /// </summary>
    public enum EGB_PrzyczynaRozbiorki
    {
        [Enum("zlyStanBudynku", "1", "zły stan budynku")]
        zlyStanBudynku=1,
        [Enum("kolizjaZNowaInwestycja", "2", "kolizja z nową inwestycją budowlaną")]
        budkolizjaZNowaInwestycjaynekOddanyDoUzytkowaniaWCzesci=2,
        [Enum("inna", "3", "inna przyczyna")]
        inna=3,
  }
}
