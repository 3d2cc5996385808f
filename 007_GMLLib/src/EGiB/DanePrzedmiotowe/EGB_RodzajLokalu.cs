/*
 * Distinguishes residential premises (1) from non-residential premises (2), with integer values
 * equal to their code strings.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Rodzaj lokalu
    /// </summary>
    public enum EGB_RodzajLokalu
    {
        [Enum("mieszkalny", "1", "lokal mieszkalny")]
        mieszkalny=1,
        [Enum("niemieszkalny", "2", "lokal niemieszkalny")]
        niemieszkalny=2,
  }
}
