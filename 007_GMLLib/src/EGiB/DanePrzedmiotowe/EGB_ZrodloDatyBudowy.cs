/*
 * Says where a building's construction date comes from: a document (1), unconfirmed sources (2) or
 * an estimate (3).
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Źródło daty budowy
    /// </summary>
    public enum EGB_ZrodloDatyBudowy
    {
        [Enum("dokument", "1", "data wynikająca z dokumentu")]
        dokument=1,
        [Enum("zrodloNiepotwierdzone", "2", "data ze źródeł niepotwierdzonych")]
        zrodloNiepotwierdzone=2,
        [Enum("szacowana", "3", "data szacowana")]
        szacowana=3,
  }
}
