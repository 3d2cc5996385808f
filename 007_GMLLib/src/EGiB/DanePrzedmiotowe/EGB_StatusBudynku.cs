/*
 * Gives a building's status from projected to built. Each Enum attribute carries a fourth string
 * that explains when that status applies.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Status budynku
    /// </summary>
    public enum EGB_StatusBudynku
    {
        /// <summary>
        /// A break in use does not change this status, but a demolition order moves the building to
        /// budynekDoRozbiorki.
        /// </summary>
        [Enum("wybudowany", "1", "wybudowany", "Dotyczy budynków, których budowa została zakończona w rozumieniu przepisów Prawa budowlanego, lub rozpoczęte zostało ich faktyczne użytkowanie (przerwa w użytkowaniu nie zmienia tego statusu). Nie obejmuje budynków objętych nakazem rozbiórki.")]
        wybudowany = 1,

        [Enum("wBudowie", "2", "w trakcie budowy", "Dotyczy budynków, których budowa została rozpoczęta a nie zakończona i nie rozpoczęto ich faktycznego użytkowania.")]
        wBudowie = 2,

        [Enum("budynekDoRozbiorki", "3", "budynek do rozbiórki", "Dotyczy budynków, które zostały objęte nakazem rozbiórki, jak i budynków zgłoszonych do rozbiórki oraz ruiny.")]
        budynekDoRozbiorki=3,
        /// <summary>
        /// The values do not follow the life cycle: projektowany, the earliest stage, has the value
        /// 4.
        /// </summary>
        [Enum("projektowany", "4", "projektowany", "Dotyczy budynków, będących przedmiotem pozwolenia na budowę lub zgłoszenia, ale których budowa nie została rozpoczęta.")]
        projektowany = 4,
  }
}
