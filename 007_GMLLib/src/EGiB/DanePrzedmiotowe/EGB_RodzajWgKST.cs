/*
 * Lists building kinds coded 101 to 110, each integer equal to its three-digit code string.
 * Buildings are also classified by EGB_KlasaWgPKOB, but the two schemes use different values and
 * groupings, so no cast converts one into the other.
 */
using System;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// RodzajWgKST
    /// </summary>
    public enum EGB_RodzajWgKST
    {
        [Enum("budynekPrzemyslowy", "101", "budynki przemysłowe")]
        budynekPrzemyslowy=101,
        [Enum("budynekTransportuILacznosci", "102", "budynki transportu i łączności")]
        budynekTransportuILacznosci=102,
        [Enum("budynekHandlowoUslugowy", "103", "budynki handlowo-usługowe")]
        budynekHandlowoUslugowy=103,
        [Enum("zbiornikSilosIBudynekMagazynowy", "104", "zbiorniki silosy i budynki magazynowe")]
        zbiornikSilosIBudynekMagazynowy=104,
        [Enum("budynekBiurowy", "105", "budynki biurowe")]
        budynekBiurowy=105,
        [Enum("budynekSzpitalaIInneBudynkiOpiekiZdrowotnej", "106", "budynki szpitali i inne budynki opieki zdrowotnej")]
        budynekSzpitalaIInneBudynkiOpiekiZdrowotnej=106,
        [Enum("budynekOswiatyNaukiIKulturyOrazSportu", "107", "budynki oświaty nauki i kultury oraz budynki sportowe")]
        budynekOswiatyNaukiIKulturyOrazSportu=107,
        [Enum("budynekProdukcyjnyUslugowyIGospodarczy", "108", "budynki produkcyjne usługowe i gospodarcze dla rolnictwa")]
        budynekProdukcyjnyUslugowyIGospodarczyudynekBiurowy=108,
        [Enum("pozostalyBudynekNiemieszkalny", "109", "pozostałe budynki niemieszkalne")]
        pozostalyBudynekNiemieszkalny=109,
        /// <summary>
        /// budynekMieszkalny (110) puts all residential buildings under one code, whereas
        /// EGB_KlasaWgPKOB splits them into 1110, 1121, 1122 and 1130.
        /// </summary>
        [Enum("budynekMieszkalny", "110", "budynki mieszkalne")]
        budynekMieszkalny=110,
    }
}
