/*
 * Lists register groups: state legal persons (3), churches and religious associations (9) and land
 * communities (10). The values are sparse, so any other integer cast to this enum matches no
 * member.
 */
using System;

namespace GMLLib.EGiB.PodstawaPrawna
{
    /// <summary>
    /// Grupa rejestrowa
    /// </summary>
    public enum EGB_GrupaRej
    {
        [Enum("panstwowaOsobaPrawna", "3", "Jednoosobowe spółki Skarbu Państwa, przedsiębiorstwa państwowe i inne państwowe osoby prawne")]
        panstwowaOsobaPrawna=3,
        [Enum("kosciolIZwiazekWyznaniowy", "9", "kościoły i związki wyznaniowe")]
        kosciolIZwiazekWyznaniowy=9,
        [Enum("wspolnotaGruntowa", "10", "wspólnoty gruntowe")]
        wspolnotaGruntowa=10,
  }
}
