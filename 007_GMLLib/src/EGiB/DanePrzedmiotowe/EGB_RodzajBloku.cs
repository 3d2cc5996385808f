/*
 * Classifies parts of a building, coded 1 to 6. A part can be set apart by its number of
 * above-ground storeys, or be an underground part lying outside the above-ground outline. It can
 * also be a connector, an overhang, a drive-through passage or another kind.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Rodzaj bloku
    /// </summary>
    public enum EGB_RodzajBloku
    {
        [Enum("kondygnacjeNadziemne", "1", "część budynku wyodrębniona ze względu na liczbę kondygnacji nadziemnych")]
        kondygnacjeNadziemne=1,
        [Enum("kondygnacjePodziemne", "2", "część kondygnacji podziemnej budynku, która nie zawiera się w obrysie części nadziemnej")]
        kondygnacjePodziemne=2,
        [Enum("lacznik", "3", "łącznik")]
        lacznik=3,
        [Enum("nawis", "4", "nawis")]
        nawis=4,
        [Enum("przejazdPrzezBudynek", "5", "przejazd przez budynek")]
        przejazdPrzezBudynek=5,
        [Enum("inny", "6", "inny")]
        inny=6,
  }
}
