using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// OZK
    /// </summary>
    public enum EGB_OZK
    {
        /// <summary>
        /// The value is an ordinal from 1 to 11, not the roman numeral. For example, IIIa is 4 and
        /// IV is 6, so numeric order follows the listed order of classes.
        /// </summary>
        [Enum("I", "I", "klasa I")]
        I=1,
        [Enum("II", "II", "klasa II")]
        II=2,
        [Enum("III", "III", "klasa III")]
        III=3,
        [Enum("IIIa", "IIIa", "klasa IIIa")]
        IIIa=4,
        [Enum("IIIb", "IIIb", "klasa IIIb")]
        IIIb=5,
        [Enum("IV", "IV", "klasa IV")]
        IV=6,
        [Enum("IVa", "IVa", "klasa IVa")]
        IVa=7,
        [Enum("IVb", "IVb", "klasa IVb")]
        IVb=8,
        [Enum("V", "V", "klasa V")]
        V=9,
        [Enum("VI", "VI", "klasa VI")]
        VI=10,
        [Enum("VIz", "VIz", "klasa VIz")]
        VIz=11,
  }
}
