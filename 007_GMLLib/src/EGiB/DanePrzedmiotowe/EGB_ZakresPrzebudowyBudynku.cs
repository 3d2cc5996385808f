/*
 * Describes the scope of a building conversion. It can be an alteration within the existing volume
 * (1), or adding storeys or partial demolition without a change of built-up area (2, 3) or with
 * one (4, 5). Any other scope is coded 6.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Zakres przebudowy budynku
    /// </summary>
    public enum EGB_ZakresPrzebudowyBudynku
    {
        [Enum("przebudowa", "1", "przebudowa w ramach dotychczasowej kubatury")]
        przebudowa=1,
        [Enum("nadbudowaBezZmian", "2", "nadbudowa bez zmiany powierzchni zabudowy")]
        nadbudowaBezZmian=2,
        [Enum("czesciowaRozbiorkaBezZmian", "3", "częściowa rozbiórka bez zmiany powierzchni zabudowy")]
        czesciowaRozbiorkaBezZmian=3,
        [Enum("nadbudowaZmiana", "4", "nadbudowa ze zmianą powierzchni zabudowy")]
        nadbudowaZmiana=4,
        [Enum("czesciowaRozbiorkaZmiana", "5", "częściowa rozbiórka ze zmianą powierzchni zabudowy")]
        czesciowaRozbiorkaZmiana=5,
        [Enum("inny", "6", "inny")]
        inny=6,
    }
}
