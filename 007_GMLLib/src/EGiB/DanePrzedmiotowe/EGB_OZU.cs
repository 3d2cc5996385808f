/*
 * Lists five land-use types for soil classification. They share names and codes with EGB_OFU but
 * are numbered 1 to 5 on their own, so las is 4 here and 9 there.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// OZU
    /// </summary>
    public enum EGB_OZU
    {
        [Enum("gruntOrny", "R", "grunty orne")]
        gruntOrny=1,
        [Enum("lakaTrwala", "Ł", "łąki trwałe")]
        lakaTrwala=2,
        [Enum("pastwiskoTrwale", "Ps", "pastwiska trwałe")]
        pastwiskoTrwale=3,
        [Enum("las", "Ls", "lasy")]
        las=4,
        [Enum("gruntZadrzewionyIZakrzewiony", "Lz", "grunty zadrzewione i zakrzewione")]
        gruntZadrzewionyIZakrzewiony=5,
  }
}
